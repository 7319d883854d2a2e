/*
 * Builds the query text and the set command for a numbered unit's video output; Create reads the
 * value from the unit model by path.
 */
using BRIVIRIO.Product;

namespace BRIVIRIO.IO {
    public static class VideoOutputCommand {
        public static string CreateGetCommand() {
            return "@GBO";
        }

        public static string Create(string path, int number, ProductModelUnit unit) {
            int outputMode = (int)unit.GetValue(path);
            return CreateSetCommand(number, outputMode);
        }

        public static string CreateSetCommand(int number, int outputMode) {
            // Example: number 3 with value 1 joins to "@SBO,3,1".
            return string.Join(",", "@SBO", number, outputMode);
        }
    }
}
