/*
 * Builds the query text and the set command for a numbered unit's sync output; Create reads the
 * value from the unit model by path.
 */
using BRIVIRIO.Product;

namespace BRIVIRIO.IO {
    public static class SyncOutputCommand {
        public static string CreateGetCommand() {
            return "@GUY";
        }

        public static string Create(string path, int number, ProductModelUnit unit) {
            int outputMode = (int)unit.GetValue(path);
            return CreateSetCommand(number, outputMode);
        }

        public static string CreateSetCommand(int number, int outputMode) {
            // Example: number 1 with value 0 joins to "@SUY,1,0".
            return string.Join(",", "@SUY", number, outputMode);
        }
    }
}
