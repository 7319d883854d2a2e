/*
 * Builds the per-number set and get text for EDID resolution (@SVF/@GVF), AV resolution
 * (@SHF/@GHF) and EDID external channel (@SEC/@GEC), plus the @RME execution text for EDID copy.
 * Each Create reads an int at the caller's path and passes it, with the number, to the matching
 * CreateSendCommand. CreateSendCommand joins the prefix, number and value with commas.
 */
using System.Linq;

namespace BRIVIRIO.IO
{
    public static class EDIDResolutionCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            int value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(int number, int value)
        {
            // For number 3 and value 5 this yields "@SVF,3,5".
            return string.Join(",", "@SVF", number, value);
        }

        public static string CreateGetCommand()
        {
            return "@GVF";
        }
    }

    public static class AVResolutionCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            int value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(int number, int value)
        {
            return string.Join(",", "@SHF", number, value);
        }

        public static string CreateGetCommand()
        {
            return "@GHF";
        }
    }

    public static class EDIDCopyCommand
    {
        public static string CreateExecutionCommand()
        {
            return "@RME";
        }

        public static string CreateExecutionCommand(int number)
        {
            return string.Join(",", "@RME", number);
        }

        public static string CreateExecutionCommand(int output, int number)
        {
            return string.Join(",", "@RME", output, number);
        }
    }

    public static class EDIDExternalChannelCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            int value = (int)unit.GetValue(path);

            return EDIDExternalChannelCommand.CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(int number, int value)
        {
            return string.Join(",", "@SEC", number, value);
        }

        public static string CreateGetCommand()
        {
            return "@GEC";
        }
    }
}
