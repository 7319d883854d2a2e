/*
 * Builds the 26 one-letter strings "A" through "Z" in order, from the char codes 'A' to 'Z'.
 */
using System.Linq;

namespace BRIVIRIO
{
    public static class StringHelper
    {
        public static string[] GetAlphabetArray()
        {
            var characters = Enumerable.Range('A', 'Z' - 'A' + 1).Select(s => (char)s);
            var strings = characters.Select(s => s.ToString());

            return strings.ToArray();
        }
    }
}
