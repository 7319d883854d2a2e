/*
 * Builds @SUP set commands and @GUP get commands for an int value through BRIVIRIOCommandHelper,
 * and reads the value back through BRIVIRIOCommandResponseHelper. The two mnemonics are exposed as
 * properties. Create reads the int at a path and forwards it with the number. Both parse methods
 * take the value from the second reply field.
 */
using BRIVIRIO.ExternalCommand;

namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="StartupCommand"]'/> 
    public class StartupCommand
    {
        public static string SetCommandFormat => "@SUP";

        public static string GetCommandFormat => "@GUP";

        public static string Create(string path, int number, ProductModelUnit unit)
        {
            int startup = (int)unit.GetValue(path);
            return CreateSetCommand(number, startup);
        }

        public static string CreateSetCommand(int number, int startup)
        {
            // The number and value go to CreateCommand in that order, after the set mnemonic.
            return BRIVIRIOCommandHelper.CreateCommand(SetCommandFormat, number, startup);
        }

        public static string CreateGetCommand(int number)
        {
            return BRIVIRIOCommandHelper.CreateCommand(GetCommandFormat, number);
        }

        public static int ParseSetCommand(string brivirioCommand)
        {
            // Two fields are requested from the reply, and the value is at index 1. Index 0 is not
            // used.
            string[] parameters = BRIVIRIOCommandResponseHelper.GetParameters(brivirioCommand, 2);
            return BRIVIRIOCommandResponseHelper.IfCanGetValue(parameters[1]);
        }

        /// <summary>
        /// Gives the same result as ParseSetCommand, but boxed as object.
        /// </summary>
        public static object Parse(string brivirioCommand)
        {
            string[] parameters = BRIVIRIOCommandResponseHelper.GetParameters(brivirioCommand, 2);
            return BRIVIRIOCommandResponseHelper.IfCanGetValue(parameters[1]);
        }
    }
}
