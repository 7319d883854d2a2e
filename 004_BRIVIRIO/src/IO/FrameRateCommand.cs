/*
 * Builds the @SHZ set text as "@SHZ,number,value" from an int that is either read at the caller's
 * path or passed in; the @GHZ get text carries no number.
 */
using System.Linq;

namespace BRIVIRIO.IO
{
    public static class FrameRateCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            int value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(int number, int value)
        {
            return string.Join(",", "@SHZ", number, value);
        }

        public static string CreateGetCommand()
        {
            return "@GHZ";
        }
    }
}
