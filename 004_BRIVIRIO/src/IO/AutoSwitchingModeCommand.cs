/*
 * Builds the query text and the comma-separated set command for a numbered unit's auto switching
 * mode; Create reads the mode from the unit model by path and hands it to CreateSetCommand.
 */
using BRIVIRIO.Product;

namespace BRIVIRIO.IO {
    class AutoSwitchingModeCommand {
        public static string CreateGetCommand(ProductModel model) {
            return "@GAD";
        }

        public static string Create(string path, int number, ProductModelUnit unit) {
            // The value stored at path must be an int for this cast to succeed.
            int autoSwitchingMode = (int)unit.GetValue(path);
            return CreateSetCommand(number, autoSwitchingMode);
        }

        public static string CreateSetCommand(int number, int autoSwitchingMode) {
            // Example: number 1 with mode 0 joins to "@SAD,1,0".
            return string.Join(",", "@SAD", number, autoSwitchingMode);
        }
    }
}
