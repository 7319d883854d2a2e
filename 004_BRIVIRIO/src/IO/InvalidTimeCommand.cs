/*
 * Builds the set and get commands for a single invalid time value that carries no unit number, and
 * parses a received reply holding exactly one parameter. Create reads the value from the unit
 * model by path.
 */
using BRIVIRIO.Product;

namespace BRIVIRIO.IO {
    public class InvalidTimeCommand {
        public static string SetCommandFormat {
            get {
                return "@SIT";
            }
        }

        public static string GetCommandFormat {
            get {
                return "@GIT";
            }
        }

        public static string Create(string path, ProductModelUnit unit) {
            int invalidTime = (int)unit.GetValue(path);
            return CreateSetCommand(invalidTime);
        }

        public static string CreateSetCommand(int invalidTime) {
            // No unit number: a time of 100 builds "@SIT,100".
            string parts = BRIVIRIOCommandHelper.CreateCommand(SetCommandFormat, invalidTime);
            return parts;
        }

        public static string CreateGetCommand() {
            // The get command carries no parameters.
            return GetCommandFormat;
        }

        public static int ParseSetCommand(string brivirioCommand) {
            // Exactly one parameter is required, or ArgumentException is thrown.
            string[] receiveParameters = BRIVIRIOCommandResponseHelper.GetParameters(brivirioCommand, 1);
            // A non-integer parameter also throws ArgumentException.
            int invalidTime = BRIVIRIOCommandResponseHelper.IfCanGetValue(receiveParameters[0]);
            return invalidTime;
        }

        /// <summary>
        /// Same result as ParseSetCommand, boxed as object.
        /// </summary>
        public static object Parse(string brivirioCommand) {
            string[] receiveParameters = BRIVIRIOCommandResponseHelper.GetParameters(brivirioCommand, 1);
            int invalidTime = BRIVIRIOCommandResponseHelper.IfCanGetValue(receiveParameters[0]);
            return invalidTime;
        }
    }
}
