/*
 * Turns a version string into a double by keeping its digits and only its first dot, so it can be
 * compared numerically.
 */
using System;

namespace BRIVIRIO
{
    public static class VersionHelper
    {
        public static double ConvertValue(string version)
        {
            Console.WriteLine("versionText:" + version);
            int count = 0;
            string text = string.Empty;
            for (int index = 0; index <= version.Length - 1; index++)
            {
                switch (version[index])
                {
                    case '0':
                        // Zeros are dropped only while nothing has been kept yet, so leading zeros
                        // vanish: "01.02" reads as 1.02.
                        if (string.IsNullOrEmpty(text))
                        {
                            continue;
                        }
                        else
                        {
                            text += version[index].ToString();
                            continue;
                        }
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                        text += version[index].ToString();
                        continue;
                    case '.':
                        count++;
                        // Later dots are skipped but the digits after them are kept: "1.05.00"
                        // builds "1.0500", which parses to 1.05.
                        if (1 >= count)
                            text += version[index].ToString();
                        break;
                    default:
                        continue;
                }
            }

            // A string with no kept characters leaves text empty, and double.Parse then throws
            // FormatException.
            return double.Parse(text);
        }
    }
}
