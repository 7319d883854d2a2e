/*
 * Builds the set and get commands for a numbered unit's flash time and parses a received reply.
 * Create reads the time from the unit model by path; both parse methods expect exactly two
 * parameters and return the second as the time.
 */
using BRIVIRIO.Product;

namespace BRIVIRIO.IO {
    public class FlashTimeCommand {
        public static string SetCommandFormat {
            get {
                return "@STF";
            }
        }

        public static string GetCommandFormat {
            get {
                return "@GTF";
            }
        }

        public static string Create(string path, int number, ProductModelUnit unit) {
            int flashTime = (int)unit.GetValue(path);
            return CreateSetCommand(number, flashTime);
        }

        public static string CreateSetCommand(int number, int flashTime) {
            // Example: number 1 with a flash time of 500 builds "@STF,1,500".
            string commandParts = BRIVIRIOCommandHelper.CreateCommand(SetCommandFormat, number, flashTime);
            return commandParts;
        }

        /// <summary>
        /// An instance method, unlike the rest, so a caller needs an object to call it.
        /// </summary>
        public string CreateGetCommand(int number) {
            string commandParts = BRIVIRIOCommandHelper.CreateCommand(GetCommandFormat, number);
            return commandParts;
        }

        public static int ParseSetCommand(string brivirioCommand) {
            // Exactly two parameters are required, or ArgumentException is thrown.
            string[] receiveParameters = BRIVIRIOCommandResponseHelper.GetParameters(brivirioCommand, 2);
            // The second parameter holds the time; the first is not checked.
            int flashTime = BRIVIRIOCommandResponseHelper.IfCanGetValue(receiveParameters[1]);
            return flashTime;
        }

        /// <summary>
        /// Same result as ParseSetCommand, boxed as object and reached through an instance.
        /// </summary>
        public object Parse(string brivirioCommand) {
            string[] receiveParameters = BRIVIRIOCommandResponseHelper.GetParameters(brivirioCommand, 2);
            int flashTime = BRIVIRIOCommandResponseHelper.IfCanGetValue(receiveParameters[1]);
            return flashTime;
        }
    }
}
