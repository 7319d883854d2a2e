/*
 * Loads a pattern list file that consists of exactly two lines, a list name and a serialized
 * MultiDisplayPatternGroup, and returns them as a PatternListFile. It uses StreamReader's default
 * UTF-8 decoding, which matches PatternListFileWriter.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// パターンリストファイルの読み込みクラスです。
    /// </summary>
    public class PatternListFileReader
    {
        /// <summary>
        /// 戻り値を取得します。
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns></returns>
        public PatternListFile Read(string path)
        {
            string patternListName = string.Empty;
            MultiDisplayPatternGroup patterns = null;
            List<string> logs = new List<string>();
            using (StreamReader reader = new StreamReader(path))
            {
                // Reading stops when Peek returns 1 or less, which includes -1 at the end of the
                // stream.
                while (1 <  reader.Peek())
                {
                    logs.Add(reader.ReadLine());
                }

                // A trailing blank line counts as a line. A file with a name line and a patterns
                // line followed by an empty line has three lines and throws.
                if (2 != logs.Count)
                {
                    throw new FileFormatException();
                }

                patternListName = logs[0];

                try
                {
                    // ArgumentException from Parse, including subclasses such as
                    // ArgumentNullException, is reported as FileFormatException. Any other
                    // exception passes through unchanged.
                    patterns = MultiDisplayPatternGroup.Parse(logs[1]);
                }
                catch(ArgumentException)
                {
                    throw new FileFormatException();
                }
            }
            return new PatternListFile(patternListName, patterns);
        }
    }
}
