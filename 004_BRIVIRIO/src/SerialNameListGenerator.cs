/*
 * Produces labels from a header plus either a running number ("Output 1", "Output 2") or a letter
 * ("Output A", "Output B"); SerialType chooses which generator runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO
{
    public static class SerialNameListGenerator
    {
        public static List<string> Generate(string header, int count, SerialType type, bool addSpace=true)
        {
            switch (type)
            {
                case SerialType.Number:
                    return GenerateInNumber(header, count, addSpace);
                case SerialType.Alphabet:
                    return GenerateInAlphabet(header, count, addSpace);
                default:
                    // A SerialType other than Number or Alphabet throws ArgumentException.
                    throw new ArgumentException();
            }
        }

        private static List<string> GenerateInNumber(string header, int count, bool addSpace)
        {
            var result = new List<string>();

            // Numbering starts at 1. A count of 0 or less returns an empty list.
            for(int i = 1; i <= count; i++)
            {
                result.Add(header + " " + i);
            }

            return result;
        }

        private static List<string> GenerateInAlphabet(string header, int count, bool addSpace)
        {
            // Builds the 26 one-letter strings "A" to "Z" from the character codes of 'A' through
            // 'Z'.
            var a = Enumerable.Range('A', 'Z' - 'A' + 1).Select((s) => ((char)s)).Select((s) => s.ToString()).ToArray();

            var result = new List<string>();

            // Letters are used in order, so count may be at most 26. A count of 27 reads a[26] and
            // throws IndexOutOfRangeException.
            for (int i = 1; i <= count; i++)
            {
                result.Add(header + " " + a[i - 1]);
            }

            return result;
        }
    }
}
