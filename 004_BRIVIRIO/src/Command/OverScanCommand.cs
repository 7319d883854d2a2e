/*
 * Formats over-scan command strings. Create reads an int from the unit at the given path and
 * passes it, with the output number, to CreateSendCommand. The get builders return the prefix,
 * optionally followed by a number.
 */
namespace BRIVIRIO.Command
{
    using BRIVIRIOAsidePath = BRIVIRIO.BRIVIRIOAsidePath;

    class OverScanCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(int number, int value)
        {
            // Fields are joined with commas, so output 3 with value 102 gives "@SOV,3,102".
            return string.Join(",", "@SOV", number, value);
        }


        public static string CreateGetCommand(ProductModel model)
        {
            return "@GOV";
        }

        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GOV", number);

        }

    }

}
