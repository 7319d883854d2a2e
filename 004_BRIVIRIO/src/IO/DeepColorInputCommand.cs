/*
 * Builds the @SDI set text and @GDI get text for the deep colour input value, either bare or with
 * a number placed before the value.
 */
using System.Linq;

namespace BRIVIRIO.IO
{
    public static class DeepColorInputCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            // Reads the EDIDMenu.DeepColorInput path with index 1. The stored value must be a
            // boxed int, or the unboxing cast throws.
            string path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, EDIDMenu.DeepColorInput, 1);

            int value = (int)unit.GetValue(path);

            return "@SDI," + value.ToString();
        }

        public static string Create(string path, int number, ProductModelUnit unit)
        {
            int value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(int value)
        {
            return "@SDI," + value.ToString();
        }

        public static string CreateSendCommand(int number, int value)
        {
            // For number 2 and value 1 this yields "@SDI,2,1".
            return string.Join(",", "@SDI", number, value);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GDI";
        }
    }
}
