/*
 * Builds the query text and the comma-separated set command for a numbered unit's auto switching
 * mask time; Create reads the time from the unit model by path and hands it to CreateSetCommand.
 */
using BRIVIRIO.Product;

namespace BRIVIRIO.IO {
    class AutoSwitchingMaskCommand {
        public static string CreateGetCommand(ProductModel model) {
            return "@GMT";
        }

        public static string Create(string path, int number, ProductModelUnit unit) {
            // The value stored at path must be an int for this cast to succeed.
            int autoSwitchingMaskTime = (int)unit.GetValue(path);
            return CreateSetCommand(number, autoSwitchingMaskTime);
        }

        public static string CreateSetCommand(int number, int autoSwitchingMaskTime) {
            // Example: number 2 with a time of 30 joins to "@SMT,2,30".
            return string.Join(",", "@SMT", number, autoSwitchingMaskTime);
        }
    }
}
