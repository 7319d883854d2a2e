/*
 * Converts between ASCII codes and text. A number from 33 to 126 becomes its single printable
 * character. Other codes, and the names of non-printing characters, go through the
 * NotDisplayedAsciiCharacter enum, matched by a member's integer value or by the name text that
 * NotDisplayedAsciiCharacterExtension.GetString returns for it. ToHexString turns either a
 * printable character or such a name into a two-digit uppercase hex code.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace BRIVIRIO
{
    public static class AsciiCode
    {
        public static string ToAsciiString(int decimalNumber)
        {
            // 33 to 126 is the printable range, and the cast gives the character itself; for
            // example, 65 gives "A".
            if ((decimalNumber >= 33) && (decimalNumber <= 126))
            {
                return ((char)decimalNumber).ToString();
            }
            else if((decimalNumber >= 0)|| (decimalNumber <= 32) ||(decimalNumber == 127))
            {
               // Returns the member's name text, such as "LF", or an empty string when no enum
               // member has this value.
               return SerchAsciiStringInNotDisplay(decimalNumber);
            }
            else
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// アスキーコードを16進数の文字列に変換する
        /// </summary>
        public static string ToHexString(string asciiCode)
        {
            var hexCode = string.Empty;

            if (asciiCode.Length == 1)
            {
                // The character class is built from codes 33 to 126, so only a single printable
                // character passes; anything else is treated as a name.
                Regex regex = new Regex(@"^[" + ((char)33) + "-" + ((char)126) + "]+$");
                bool result = regex.IsMatch(asciiCode);

                if (result)
                {
                    char asciiCodeToChar = asciiCode.ToCharArray()[0];
                    int decValue = System.Convert.ToInt32(asciiCodeToChar);
                    // Gives two uppercase hex digits; for example, "A" is 65 and gives "41".
                    hexCode = decValue.ToString("X2");
                }
                else
                {
                    hexCode = GetHexStringByNotDisplayedAsciiCharacter(asciiCode);
                }
            }
            else
            {
                // Longer text must be an exact, case-sensitive member name such as "NUL", or the
                // lookup throws.
                hexCode = GetHexStringByNotDisplayedAsciiCharacter(asciiCode);
            }
            return hexCode;
        }

        private static string GetHexStringByNotDisplayedAsciiCharacter(string asciiCode)
        {
            foreach (NotDisplayedAsciiCharacter value in Enum.GetValues(typeof(NotDisplayedAsciiCharacter)))
            {
                if (asciiCode == NotDisplayedAsciiCharacterExtension.GetString(value))
                {
                    var decValue = (int)value;
                    return decValue.ToString("X2");
                }
            }
            // Reached when no member's name text equals the input.
            throw new ArgumentException();
        }

        private static string SerchAsciiStringInNotDisplay(int decimalNumber)
        {
            string asciiString = string.Empty;
            foreach (NotDisplayedAsciiCharacter value in Enum.GetValues(typeof(NotDisplayedAsciiCharacter)))
            {
                if (decimalNumber == (int)value)
                {
                    asciiString = NotDisplayedAsciiCharacterExtension.GetString(value);
                    break;
                }
            }
            return asciiString;
        }
    }
}
