/*
 * Formats the aspect-process command strings. The Create overloads read an int from a
 * ProductModelUnit at a path and pass it to the send formatters. The remaining methods only join
 * fixed prefixes with the numbers they are given. Create(unit) always reads the entry for number
 * 1.
 */
namespace BRIVIRIO.Command
{
    using BRIVIRIOAsidePath = BRIVIRIO.BRIVIRIOAsidePath;

    class AspectProcessCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.OutputAspect, 1);

            var value = (int)unit.GetValue(path);

            return "@SAR," + value.ToString();
        }

        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }


        public static string CreateSendCommand(int value)
        {

            return "@SAR," + value.ToString();
        }

        public static string CreateSendCommand(int number, int value)
        {
            // Fields are joined with commas, so number 2 and value 1 give "@SAR,2,1".
            return string.Join(",", "@SAR", number, value);

        }



        public static string CreateGetCommand(ProductModel model)
        {
            return "@GUM";
        }

        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GAR", number);

        }

    }

}
