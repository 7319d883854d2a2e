/*
 * Builds the set and get commands for a numbered unit's signal format and checks and parses the
 * reply. IsReceiveCommand accepts a reply only when it splits into one integer parameter from 0 to
 * 5; Parse calls it first and throws ArgumentException when it fails, then reads that single
 * value.
 */
using System;
using BRIVIRIO.Product;

namespace BRIVIRIO.IO {
    public static class SignalFormatCommand {
        public static string Create(string path, int number, ProductModelUnit unit) {
            int mode = (int)unit.GetValue(path);
            // Example: number 2 with mode 4 joins to "@SDM,2,4".
            return string.Join(",",
                "@SDM", number, mode);
        }
        
        public static string CreateSetCommand(int number, int mode) {
            return string.Join(",",
                "@SDM", number, mode);
        }

        public static string CreateGetCommand() {
            return "@GDM";
        }

        /// <summary>
        /// The model argument is not read; only the reply text decides the result.
        /// </summary>
        public static bool IsReceiveCommand(ProductModel model, string receiveCommand) {
            const int MIN_MODE = 0;
            const int MAX_MODE = 5;

            string[] receiveParameters = new string[256];
            // Exactly one parameter is allowed.
            if(StringFormat.ConvertCommandToParameters(receiveCommand, ref receiveParameters) != 1) {
                return false;
            }

            int value;
            if(!int.TryParse(receiveParameters[0], out value)) {
                return false;
            }

            // Range is inclusive: 0 and 5 pass, 6 fails.
            if(value < MIN_MODE || MAX_MODE < value) {
                return false;
            }

            return true;
        }

        public static int Parse(ProductModel model, string receiveCommand) {
            if(!IsReceiveCommand(model, receiveCommand)) {
                throw new ArgumentException();
            }

            string[] receiveParameters = new string[256];
            StringFormat.ConvertCommandToParameters(receiveCommand, ref receiveParameters);
            // The TryParse result can be ignored because IsReceiveCommand has already parsed the
            // same value.
            int.TryParse(receiveParameters[0], out int value);
            return value;
        }
    }
}
