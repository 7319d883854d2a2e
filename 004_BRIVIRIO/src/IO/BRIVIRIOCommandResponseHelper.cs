/*
 * Checks and splits received command text into positional parameters and turns single parameters
 * into checked integers. ValidateBRIVIRIOCommand counts the parameters and applies an optional
 * count rule; each GetParameters overload splits the text, runs the matching validate overload and
 * throws ArgumentException when it fails. IfCanGetValue parses one parameter and throws on bad
 * text or a failed value rule, so parsers can chain these calls and let any bad input end in
 * ArgumentException.
 */
using System;
using BRIVIRIO.IO;
using BRIVIRIO.Product;

namespace BRIVIRIO.IO {
    public static class BRIVIRIOCommandResponseHelper {
        /// <summary>
        /// Only the parameter count is checked; with no predicate any count passes and the method
        /// returns true.
        /// </summary>
        public static bool ValidateBRIVIRIOCommand(string brivirioCommand, Predicate<int> parameterCountValidate = null) {
            // Fixed 256-slot buffer that the split fills by position; the count comes back as the
            // return value.
            string[] receiveParameters = new string[256];
            int parameterCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref receiveParameters);

            if(parameterCountValidate != null) {
                if(!parameterCountValidate(parameterCount)) {
                    return false;
                }
            }

            return true;
        }

        public static bool ValidateBRIVIRIOCommand(string brivirioCommand, int parameterCount) {
            // Exact count rule: with parameterCount 2, "1,5" passes when it splits into two
            // parameters.
            return ValidateBRIVIRIOCommand(brivirioCommand, (count) => count == parameterCount);
        }

        public static bool ValidateBRIVIRIOCommand(string brivirioCommand, int minimumCount, int maxCount) {
            // Both bounds are inclusive: with 1 and 3, counts 1, 2 and 3 pass.
            return ValidateBRIVIRIOCommand(brivirioCommand, (count) => minimumCount <= count && count <= maxCount);
        }

        /// <summary>
        /// The whole 256-slot buffer is returned, not just the filled part, so callers must index
        /// by the positions they expect.
        /// </summary>
        public static string[] GetParameters(string brivirioCommand, Predicate<int> parameterCountValidate = null) {
            string[] receiveParameters = new string[256];
            StringFormat.ConvertCommandToParameters(brivirioCommand, ref receiveParameters);

            if(!ValidateBRIVIRIOCommand(brivirioCommand, parameterCountValidate)) {
                // The text is split a second time inside the validation call; this throw turns a
                // failed count rule into an ArgumentException.
                throw new ArgumentException();
            }

            return receiveParameters;
        }

        public static string[] GetParameters(string brivirioCommand, int parameterCount) {
            string[] receiveParameters = new string[256];
            StringFormat.ConvertCommandToParameters(brivirioCommand, ref receiveParameters);

            if(!ValidateBRIVIRIOCommand(brivirioCommand, parameterCount)) {
                throw new ArgumentException();
            }

            return receiveParameters;
        }

        public static string[] GetParameters(string brivirioCommand, int minimumCount, int maxCount) {
            string[] receiveParameters = new string[256];
            StringFormat.ConvertCommandToParameters(brivirioCommand, ref receiveParameters);

            if(!ValidateBRIVIRIOCommand(brivirioCommand, minimumCount, maxCount)) {
                throw new ArgumentException();
            }

            return receiveParameters;
        }

        /// <summary>
        /// Throws ArgumentException both when the text is not an int and when the optional value
        /// rule rejects the number.
        /// </summary>
        public static int IfCanGetValue(string parameter, Predicate<int> valueValidate = null) {
            int value;
            if(!int.TryParse(parameter, out value)) {
                throw new ArgumentException();
            }

            if(valueValidate != null && !valueValidate(value)) {
                throw new ArgumentException();
            }

            return value;
        }

        public static int IfCanGetValue(string parameter, int minimumValue, int maxValue) {
            // Inclusive range: with 0 and 3, "3" returns 3 while "5" throws.
            Predicate<int> valueV = (value) => minimumValue <= value && value <= maxValue;
            int value = IfCanGetValue(parameter, valueV);
            return value;
        }

        public static int IfCanGetValueBinary(string parameter) {
            // Only 0 and 1 pass, so "2" throws ArgumentException.
            return IfCanGetValue(parameter, 0, 1);
        }
    }
}
