/*
 * Splits delimited text into an array supplied by the caller, and extracts the text that follows
 * one marker or sits between two markers.
 */
using System;
using System.Linq;

namespace BRIVIRIO
{
    /// <summary>
    /// テキストのフォーマットを担当させる
    /// </summary>
    public static class StringFormat
    {
        public static int ConvertCommandToParameters(string command, ref string[] parameters)
        {
            // Parsing starts after the first five characters.
            return GetParameterString(command,ref parameters,5);
        }

        /// <summary>
        /// 文字列から,区切りの文字列を解析する
        /// </summary>
        public static int GetParameterString(string text, ref string[] parameters, int offset = 0)
        {
            int cnt = 0;
            string tempParam = "";
            string tempTxt = "";

            // Comma, carriage return, line feed and NUL each end a field. Text before offset is
            // skipped, and an offset at or past the end returns one empty field.
            for (int i = 0 + offset; i < text.Length ; i++)
            {
                tempTxt = text.Substring(i, 1);

                switch (tempTxt)
                {
                    case ",":
                        parameters[cnt] = tempParam;
                        cnt++;
                        tempParam = "";
                        break;
                    case "\r":
                        parameters[cnt] = tempParam;
                        cnt++;
                        tempParam = "";
                        break;
                    case "\n":
                        parameters[cnt] = tempParam;
                        cnt++;
                        tempParam = "";
                        break;
                    case "\0":
                        parameters[cnt] = tempParam;
                        cnt++;
                        tempParam = "";
                        break;
                    default:
                        tempParam = tempParam + tempTxt;
                        break;
                }
            }
            // The last field is written after the loop, so the count is at least 1, and adjacent
            // separators give empty fields: "a,b\r\n" fills "a", "b", "", "" and returns 4. The
            // array must have room for every field, or an IndexOutOfRangeException is thrown.
            parameters[cnt] = tempParam;
            cnt++;

            return cnt;
        }


        /// <summary>
        /// パラメータテキストだけを取り出す
        /// </summary>
        public static string ExtractParameterText(string text,string startDesignation,string lastDesignation)
        {

            int startIndex = text.IndexOf(startDesignation) + startDesignation.Length;
            int lastIndex = text.IndexOf(lastDesignation) - (startIndex);

            // Example: "CMD[abc]" with "[" and "]" gives a start of 3 + 1 = 4 and an end of 7, so
            // the length is 7 - 4 = 3 and the result is "abc".
            return text.Substring(startIndex, lastIndex);
        }

        /// <summary>
        /// パラメータテキストだけを取り出す
        /// </summary>
        public static string ExtractParameterText(string text, string startDesignation)
        {
            int startIndex = text.IndexOf(startDesignation) + startDesignation.Length;
            int lastIndex = text.Count() -startIndex ;

            // Returns everything after the marker: "SET:42" with ":" gives a start of 4 and a
            // length of 6 - 4 = 2, so the result is "42".
            return text.Substring(startIndex, lastIndex);
        }
    }
}
