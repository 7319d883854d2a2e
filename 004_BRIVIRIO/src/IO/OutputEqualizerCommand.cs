/*
 * Builds the query text and the set command for a numbered unit's output equalizer; Create reads
 * the value from the unit model by path.
 */
using BRIVIRIO.Product;

namespace BRIVIRIO.IO {
    public static class OutputEqualizerCommand {
        public static string CreateGetCommand(ProductModel model) {
            return "@GEQ";
        }

        public static string Create(string path, int number, ProductModelUnit unit) {
            int outputMode = (int)unit.GetValue(path);
            return CreateSetCommand(number, outputMode);
        }

        public static string CreateSetCommand(int number, int outputMode) {
            // Example: number 1 with value 3 joins to "@SEQ,1,3".
            return string.Join(",", "@SEQ", number, outputMode);
        }
    }
}
