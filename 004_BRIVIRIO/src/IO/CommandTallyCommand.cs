/*
 * Builds and parses commands for one int value through BRIVIRIOCommandHelper and
 * BRIVIRIOCommandResponseHelper. The @STL set mnemonic and the @GTL get mnemonic are exposed as
 * properties. Create reads the int stored at a path. ParseSetCommand and Parse read the value back
 * from the second field of a reply.
 */
namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="CommandTallyCommand"]'/> 
    public class CommandTallyCommand
    {
        public static string SetCommandFormat => "@STL";

        public static string GetCommandFormat => "@GTL";

        public static string Create(string path, ProductModelUnit unit)
        {
            int commandTally = (int)unit.GetValue(path);
            // Unlike CreateSetCommand, this passes only the value to CreateCommand and adds no
            // number.
            return BRIVIRIOCommandHelper.CreateCommand(SetCommandFormat, commandTally);
        }

        public static string CreateSetCommand(int number, int commandTally)
        {
            return BRIVIRIOCommandHelper.CreateCommand(SetCommandFormat, number, commandTally);
        }

        public static string CreateGetCommand(int number)
        {
            return BRIVIRIOCommandHelper.CreateCommand(GetCommandFormat, number);
        }

        public static int ParseSetCommand(string brivirioCommand)
        {
            // Two fields are requested from the reply, and the value is taken from index 1.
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
