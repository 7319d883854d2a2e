/*
 * Gives the display name of each non-printing ASCII character in the NotDisplayedAsciiCharacter
 * enum. AsciiCode uses these names in both directions: to show a code that has no printable
 * character, and to find the code for a name passed to ToHexString.
 */
using System;

namespace BRIVIRIO
{
    /// <summary>
    /// 画面に表示されない文字列
    /// </summary>
    public static class NotDisplayedAsciiCharacterExtension
    {
        public static string GetString(this NotDisplayedAsciiCharacter target)
        {
            // Each returned text is exactly the member's identifier. AsciiCode compares these
            // texts case-sensitively, so "LF" matches and "lf" does not.
            switch (target)
            {
                case NotDisplayedAsciiCharacter.NUL: return "NUL";
                case NotDisplayedAsciiCharacter.SOH: return "SOH";
                case NotDisplayedAsciiCharacter.STX: return "STX";
                case NotDisplayedAsciiCharacter.ETX: return "ETX";
                case NotDisplayedAsciiCharacter.EOT: return "EOT";
                case NotDisplayedAsciiCharacter.ENQ: return "ENQ";
                case NotDisplayedAsciiCharacter.ACK: return "ACK";
                case NotDisplayedAsciiCharacter.BEL: return "BEL";
                case NotDisplayedAsciiCharacter.BS: return "BS";
                case NotDisplayedAsciiCharacter.HT: return "HT";
                case NotDisplayedAsciiCharacter.LF: return "LF";
                case NotDisplayedAsciiCharacter.VT: return "VT";
                case NotDisplayedAsciiCharacter.FF: return "FF";
                case NotDisplayedAsciiCharacter.CR: return "CR";
                case NotDisplayedAsciiCharacter.SO: return "SO";
                case NotDisplayedAsciiCharacter.SI: return "SI";
                case NotDisplayedAsciiCharacter.DLE: return "DLE";
                case NotDisplayedAsciiCharacter.DC1: return "DC1";
                case NotDisplayedAsciiCharacter.DC2: return "DC2";
                case NotDisplayedAsciiCharacter.DC3: return "DC3";
                case NotDisplayedAsciiCharacter.DC4: return "DC4";
                case NotDisplayedAsciiCharacter.NAK: return "NAK";
                case NotDisplayedAsciiCharacter.SYN: return "SYN";
                case NotDisplayedAsciiCharacter.ETB: return "ETB";
                case NotDisplayedAsciiCharacter.CAN: return "CAN";
                case NotDisplayedAsciiCharacter.EM: return "EM";
                case NotDisplayedAsciiCharacter.SUB: return "SUB";
                case NotDisplayedAsciiCharacter.ESC: return "ESC";
                case NotDisplayedAsciiCharacter.FS: return "FS";
                case NotDisplayedAsciiCharacter.GS: return "GS";
                case NotDisplayedAsciiCharacter.RS: return "RS";
                case NotDisplayedAsciiCharacter.US: return "US";
                // SP is listed here, and AsciiCode.ToHexString treats only codes 33 to 126 as
                // printable. A space must therefore be given by its name "SP"; a single raw space
                // or control character finds no matching name and throws.
                case NotDisplayedAsciiCharacter.SP: return "SP";
                case NotDisplayedAsciiCharacter.DEL: return "DEL";
                // Reached by an integer cast to the enum that is not one of the listed members.
                default:
                    throw new ArgumentException();
            }
        }
    }
}
