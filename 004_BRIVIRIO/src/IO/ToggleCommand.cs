/*
 * Builds the set and get commands for a numbered unit's toggle value and parses a received reply.
 * Create reads the value from the unit model by path; both parse methods expect exactly two
 * parameters and return the second as the toggle.
 */
using BRIVIRIO.Product;

namespace BRIVIRIO.IO {
    public class ToggleCommand {
        public static string SetCommandFormat {
            get {
                return "@STG";
            }
        }

        public static string GetCommandFormat {
            get {
                return "@GTG";
            }
        }

        public static string Create(string path, int number, ProductModelUnit unit) {
            int toggle = (int)unit.GetValue(path);
            return CreateSetCommand(number, toggle);
        }

        public static string CreateSetCommand(int number, int toggle) {
            // Example: number 2 with toggle 1 builds "@STG,2,1".
            string command = BRIVIRIOCommandHelper.CreateCommand(SetCommandFormat, number, toggle);
            return command;
        }

        public static string CreateGetCommand(int number) {
            // Example: number 2 builds "@GTG,2".
            string command = BRIVIRIOCommandHelper.CreateCommand(GetCommandFormat, number);
            return command;
        }

        public static int ParseSetCommand(string brivirioCommand) {
            // Exactly two parameters are required, or ArgumentException is thrown.
            string[] receiveParameters = BRIVIRIOCommandResponseHelper.GetParameters(brivirioCommand, 2);
            // The second parameter is the toggle; no range is checked, so any integer passes.
            int toggle = BRIVIRIOCommandResponseHelper.IfCanGetValue(receiveParameters[1]);
            return toggle;
        }

        /// <summary>
        /// Same result as ParseSetCommand, boxed as object.
        /// </summary>
        public static object Parse(string brivirioCommand) {
            string[] receiveParameters = BRIVIRIOCommandResponseHelper.GetParameters(brivirioCommand, 2);
            int toggle = BRIVIRIOCommandResponseHelper.IfCanGetValue(receiveParameters[1]);
            return toggle;
        }
    }
}
