/*
 * Builds the "@SBM,number,value" set command from an int stored in the unit at the given path, and
 * the bare "@GBM" query.
 */
using BRIVIRIO.IO;
using System.Linq;

namespace BRIVIRIO.IO
{
    public class BitmapOutputCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The stored value must be a boxed int; any other type makes this unboxing cast throw
            // InvalidCastException.
            var value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(int number, int value)
        {
            return string.Join(",",
                "@SBM", number, value);
        }

        public static string CreateGetCommand()
        {
            return "@GBM";
        }
    }
}
