/*
 * Loads a group file written in code page 932 and returns it as a GroupFile. The first line is
 * parsed into a MultiDisplayGroup, and every later line is parsed into a UnitFileInfo, in file
 * order. The line layout is the one GroupFileWriter produces.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// グループファイルの読み込みクラスです。
    /// </summary>
    public class GroupFileReader
    {
        /// <summary>
        /// グループファイルの管理オブジェクトを取得します。
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns></returns>
        public GroupFile Read(string path)
        {
            MultiDisplayGroup group = null;
            List<UnitFileInfo> unitFilesInfo = new List<UnitFileInfo>();
            using (StreamReader reader = new StreamReader(path, Encoding.GetEncoding(932)))
            {
                group = MultiDisplayGroup.Parse(reader.ReadLine());        
                while (0 <= reader.Peek())
                {
                    // Fields are file name, IP address and ID, in that order. Extra fields are
                    // ignored, and fewer than three make the array access throw
                    // IndexOutOfRangeException. Because the line is split on every comma, a comma
                    // inside a file name shifts the fields after it.
                    string[] values = reader.ReadLine().Split(',');
                    string fileName = values[0];
                    string ipAddress = values[1];
                    string id = values[2];
                    // Only the IP field is validated. A value that IsIPv4 rejects aborts the whole
                    // read with FileFormatException, and no partial GroupFile is returned.
                    if (!BRIVIRIO.IO.IPAddressConverter.IsIPv4(ipAddress))
                    {
                        throw new FileFormatException();
                    }
                    UnitFileInfo unitFileInfo = new UnitFileInfo(fileName, ipAddress, id);
                    unitFilesInfo.Add(unitFileInfo);
                }
            }
            return new GroupFile(group, new LANLARELSeriesUnitFileIDGroup(unitFilesInfo));
        }
    }
}
