/*
 * Builds the query text and the set command for a numbered unit's long reach mode; Create reads
 * the mode from the unit model by path.
 */
using BRIVIRIO.Product;

namespace BRIVIRIO.IO {
    class OutputHDBaseTLongReachModeCommand {
        public static string CreateGetCommand(ProductModel model) {
            return "@GOA";
        }

        public static string Create(string path, int number, ProductModelUnit unit) {
            int longReachMode = (int)unit.GetValue(path);
            return CreateSetCommand(number, longReachMode);
        }

        public static string CreateSetCommand(int number, int longReachMode) {
            // Example: number 4 with mode 1 joins to "@SOA,4,1".
            return string.Join(",", "@SOA", number, longReachMode);
        }
    }
}
