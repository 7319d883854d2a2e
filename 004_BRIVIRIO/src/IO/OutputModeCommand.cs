/*
 * Builds the output mode command in two shapes: with no number, reading the mode of output 1
 * through a built path, or with a unit number, reading the mode from a given path.
 */
using BRIVIRIO.Product;

namespace BRIVIRIO.IO {
    public static class OutputModeCommand {
        public static string Create(ProductModelUnit unit) {
            // The path is built for entry 1 of the output mode menu of this product.
            string portNumber = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputSettingMenu.OutputMode, 1);
            int outputValue = (int)unit.GetValue(portNumber);
            // This form has no unit number: mode 2 builds "@SDM,2".
            return "@SDM," + outputValue.ToString();
        }

        public static string CreateSendCommand(int value) {
            return "@SDM," + value.ToString();
        }

        public static string CreateGetCommand(ProductModel model) {
            return "@GDM";
        }

        public static string Create(string path, int number, ProductModelUnit unit) {
            int outputMode = (int)unit.GetValue(path);
            return CreateSetCommand(number, outputMode);
        }

        public static string CreateSetCommand(int number, int outputMode) {
            // Numbered form: number 3 with mode 2 builds "@SDM,3,2".
            return string.Join(",", "@SDM", number, outputMode);
        }
    }
}
