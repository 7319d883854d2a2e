/*
 * Extension methods that turn Speaker and Tone enum values into fixed ID strings, one string per
 * listed value; any value without a case, such as an integer cast to the enum, throws
 * ArgumentException.
 */
using System;

namespace BRIVIRIO
{
    ///<summary>スピーカーの情報を扱う拡張メソッドを定義する静的クラスです。</summary>
    public static class SpeakerExtension
    {
        ///<summary>Speaker型をIDに変換します。</summary>
        public static string ToID(this Speaker speaker)
        {
            // The empty initial value is never returned, because each case assigns a string and
            // the default case throws.
            string id = string.Empty;

            switch (speaker)
            {
                case Speaker.ALL:
                    id = "ALL";
                    break;
                // For example Speaker.FRONT_L_R gives "FRONT L/R", with a slash and spaces, so the
                // IDs are not simply the enum names.
                case Speaker.FRONT_L_R:
                    id = "FRONT L/R";
                    break;
                case Speaker.REAR_L_R:
                    id = "REAR L/R";
                    break;
                case Speaker.REAR_L_R_CENTER:
                    id = "REAR L/R CENTER";
                    break;
                case Speaker.FRONT_LEFT:
                    id = "FRONT LEFT";
                    break;
                case Speaker.FRONT_RIGHT:
                    id = "FRONT RIGHT";
                    break;
                case Speaker.LOW_FREQUENCY_EFFECT:
                    id = "LOW FREQUENCY EFFECT";
                    break;
                case Speaker.FRONT_CENTER:
                    id = "FRONT CENTER";
                    break;
                case Speaker.REAR_LEFT:
                    id = "REAR LEFT";
                    break;
                case Speaker.REAR_RIGHT:
                    id = "REAR RIGHT";
                    break;
                case Speaker.REAR_LEFT_CENTER:
                    id = "REAR LEFT CENTER";
                    break;
                case Speaker.REAR_RIGHT_ENTER:
                    id = "REAR RIGHT ENTER";
                    break;
                // Enum values outside the twelve listed here, for instance a cast integer, end
                // here.
                default:
                    throw new ArgumentException();
            }
            return id;
        }
    }
    ///<summary>トーン設定の情報を扱う拡張メソッドを定義する静的クラスです。</summary>
    public static class ToneExtension
    {
        ///<summary>Tone型からIDを取得する</summary>
        public static string ToID(this Tone tone)
        {
            string id = string.Empty;

            switch (tone)
            {
                case Tone.Off:
                    id = "Off";
                    break;
                // Tone.Tone1KHz maps to "1KHz" and Tone.Tone400Hz to "400Hz", while Off keeps its
                // name.
                case Tone.Tone1KHz:
                    id = "1KHz";
                    break;
                case Tone.Tone400Hz:
                    id = "400Hz";
                    break;

                // Only the three listed tones have IDs; anything else throws.
                default:
                    throw new ArgumentException();
            }
            return id;
        }
    }
}
