/*
 * Shared helpers for the command classes: one joins any values into a comma-separated command
 * string, the other checks that a menu path is made of non-empty comma-separated parts.
 */
using System;
using System.Linq;

namespace BRIVIRIO.IO {
    public static class BRIVIRIOCommandHelper {
        public static string CreateCommand(params object[] parameters) {
            string command = string.Empty;
            foreach(object parameter in parameters) {
                // Each value gets a comma in front, and the first comma is removed once the loop
                // is done.
                command += "," + parameter.ToString();
            }
            // Example: ("@STF", 3, 10) builds ",@STF,3,10" and returns "@STF,3,10"; with no values
            // the empty string is returned as it is.
            return command.Length > 0 ? command.Substring(1) : command;
        }

        public static bool ValidateMenuPath(string menuPath) {
            if(string.IsNullOrEmpty(menuPath)) {
                return false;
            }
            if(!menuPath.Contains(',')) {
                return false;
            }
            if(menuPath.IndexOf(',') == 0 || menuPath.IndexOf(',') == menuPath.Length - 1) {
                return false;
            }
            // Catches empty parts inside the path as well, so "a,,b" fails while "a,b" passes.
            if(menuPath.Split(',').Any(s => string.IsNullOrEmpty(s))) {
                return false;
            }
            return true;
        }
    }
}
