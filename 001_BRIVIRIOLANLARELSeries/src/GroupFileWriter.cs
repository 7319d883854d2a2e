/*
 * Saves a group and its unit file entries as text in code page 932, overwriting any existing file,
 * in the line layout that GroupFileReader parses back.
 */
using System.IO;
using System.Text;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// グループファイルの書き込みクラスです。
    /// </summary>
    public class GroupFileWriter
    {
        /// <summary>
        /// グループファイルの管理オブジェクトを書き込みます。
        /// </summary>
        /// <param name="path">パス</param>
        /// <param name="group">グループの管理オブジェクト</param>
        /// <param name="unitFileIDs">ユニットファイル管理オブジェクト</param>
        public void Write(string path, MultiDisplayGroup group, LANLARELSeriesUnitFileIDGroup unitFileIDs)
        {
            using (StreamWriter writer = new StreamWriter(path, false, Encoding.GetEncoding(932)))
            {
                // The first line is whatever MultiDisplayGroup.ToString returns, and the reader
                // passes that line to MultiDisplayGroup.Parse.
                writer.WriteLine(group.ToString());
                foreach (var unitFileID in unitFileIDs)
                {
                    // The line is built here rather than with UnitFileInfo.ToString, because that
                    // method leaves out the IP address that the reader requires as the second
                    // field.
                    string log = unitFileID.FileName + "," + unitFileID.IPAddress + "," + unitFileID.ProductID;
                    writer.WriteLine(log);
                }
            }
        }
    }
}
