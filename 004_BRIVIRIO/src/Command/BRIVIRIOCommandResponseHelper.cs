/*
 * Splits a command string into parameters with StringFormat.ConvertCommandToParameters, checks how
 * many there are, and turns single parameters into bounded integers. The ValidateBRIVIRIOCommand
 * overloads for an exact count and for an inclusive range each wrap their rule in a predicate and
 * call the predicate version. Each GetParameters overload fills its own array, then runs the
 * matching validation on the same string and throws ArgumentException if it fails. IfCanGetValue
 * throws ArgumentException both for text that is not an int and for a value the check rejects.
 */
using System;

namespace BRIVIRIO.Command
{
    public static class BRIVIRIOCommandResponseHelper
    {
        public static bool ValidateBRIVIRIOCommand(string brivirioCommand, Predicate<int> parameterCountValidate = null)
        {
            // Only the returned count is used here; the 256-slot array filled by the call is
            // dropped when the method returns.
            string[] parameters = new string[256];
            int parameterCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);

            // A null predicate skips the count check, so every command passes, including one that
            // yields no parameters.
            if (parameterCountValidate != null && !parameterCountValidate(parameterCount))
            {
                return false;
            }
            return true;
        }

        public static bool ValidateBRIVIRIOCommand(string brivirioCommand, int parameterCount)
        {
            return ValidateBRIVIRIOCommand(brivirioCommand, (int count) => count == parameterCount);
        }

        public static bool ValidateBRIVIRIOCommand(string brivirioCommand, int minimumCount, int maxCount)
        {
            // Both bounds are inclusive: with minimumCount 2 and maxCount 4, counts 2, 3 and 4
            // pass while 1 and 5 fail.
            return ValidateBRIVIRIOCommand(brivirioCommand,
                                     (int count) => minimumCount <= count && count <= maxCount);
        }

        public static string[] GetParameters(string brivirioCommand, Predicate<int> parameterCountValidate = null)
        {
            string[] parameters = new string[256];
            StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            
            // Validation splits the same string again on its own; the array returned to the caller
            // is the one filled above.
            if (!ValidateBRIVIRIOCommand(brivirioCommand, parameterCountValidate))
            {
                throw new ArgumentException();
            }
            return parameters;
        }

        public static string[] GetParameters(string brivirioCommand, int parameterCount)
        {
            string[] parameters = new string[256];
            StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);

            if (!ValidateBRIVIRIOCommand(brivirioCommand, parameterCount))
            {
                throw new ArgumentException();
            }
            return parameters;
        }

        public static string[] GetParameters(string brivirioCommand, int minimumCount, int maxCount)
        {
            string[] parameters = new string[256];
            StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);

            if (!ValidateBRIVIRIOCommand(brivirioCommand, minimumCount, maxCount))
            {
                throw new ArgumentException();
            }
            return parameters;
        }

        public static int IfCanGetValue(string parameter, Predicate<int> valueValidate = null)
        {
            int value;
            // A null, empty or non-numeric parameter such as "12a" makes TryParse return false,
            // which throws here.
            if (!int.TryParse(parameter, out value))
            {
                throw new ArgumentException();
            }

            if (valueValidate != null && !valueValidate(value))
            {
                throw new ArgumentException();
            }

            return value;
        }

        public static int IfCanGetValue(string parameter, int minimumValue, int maxValue)
        {
            Predicate<int> valueValidate = (int value) => { return minimumValue <= value && value <= maxValue; };
            return IfCanGetValue(parameter, valueValidate);
        }

        public static int IfCanGetValueBinary(string parameter)
        {
            // Only 0 and 1 pass, so "1" returns 1 and "2" throws.
            return IfCanGetValue(parameter, 0, 1);
        }
    }
}
