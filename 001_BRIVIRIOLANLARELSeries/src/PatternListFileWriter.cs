/*
 * Writes a pattern list as two lines, the list name and the patterns' ToString, in StreamWriter's
 * default UTF-8, overwriting the target file.
 */
using System.IO;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// パターンリストファイルの書き込みクラスです。
    /// </summary>
    public class PatternListFileWriter
    {
        /// <summary>
        /// ファイルに書き込みます。
        /// </summary>
        /// <param name="path">パス</param>
        /// <param name="file">パターンリストファイルの管理オブジェクト</param>
        /// <param name="acceptCreateNewFile">新規作成を許可するかどうか</param>
        public void Write(string path, PatternListFile file, bool acceptCreateNewFile = true)
        {
            // With acceptCreateNewFile false, only an existing file may be overwritten. A missing
            // file throws FileNotFoundException before anything is opened.
            if (!acceptCreateNewFile)
            {
                if(!File.Exists(path))
                {
                    throw new FileNotFoundException();
                }
            }

            using (StreamWriter writer = new StreamWriter(path, false))
            {
                // A name that contains a line break would add extra lines, and
                // PatternListFileReader rejects any line count other than two.
                writer.WriteLine(file.PatternListName);
                writer.WriteLine(file.Patterns.ToString());
            }

        }

    }

}
