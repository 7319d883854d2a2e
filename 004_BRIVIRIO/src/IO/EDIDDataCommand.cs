/*
 * Builds the @SED set text, either from the int stored under EDIDMenu.EDIDData with index 1 or
 * from a given int, plus the fixed @GED get text.
 */
namespace BRIVIRIO.IO
{
    public static class EDIDDataCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            string path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, EDIDMenu.EDIDData, 1);

            // Unboxing a null here throws NullReferenceException.
            int value = (int)unit.GetValue(path);

            return "@SED," + value.ToString();
        }

        public static string CreateSendCommand(int value)
        {
            return "@SED," + value.ToString();
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GED";
        }
    }
}
