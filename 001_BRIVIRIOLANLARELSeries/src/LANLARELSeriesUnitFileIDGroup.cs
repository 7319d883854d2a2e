/*
 * Holds an ordered list of UnitFileInfo entries, each pairing a unit file path with an IP address
 * and a product ID, and exposes the list as an enumerable. Create builds the list from a
 * MultiDisplayGroup's monitor grid, Search finds an entry by IP address, and ToString renders
 * every entry as one line. List order is construction order, and it is also the order in which
 * GroupFileWriter writes the lines.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// DFSシリーズのユニットファイル管理オブジェクトの管理クラスです。
    /// </summary>
    public class LANLARELSeriesUnitFileIDGroup : IEnumerable<UnitFileInfo>
    {
        /// <summary>
        /// ユニットファイル管理オブジェクトを取得します。
        /// </summary>
        private List<UnitFileInfo> UnitFiles { get; set; }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        /// <param name="unitFileIDs">IDの管理オブジェクトのコレクション</param>
        public LANLARELSeriesUnitFileIDGroup(IEnumerable<UnitFileInfo> unitFileIDs)
        {
            // ToList copies the sequence into a new list, so later changes to the caller's
            // collection do not alter this group. A null argument throws ArgumentNullException.
            this.UnitFiles = unitFileIDs.ToList();
        }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        /// <param name="unitFilesFolderName">ユニットファイルを格納するフォルダ名</param>
        /// <param name="group">グループの管理オブジェクト</param>
        /// <param name="units">ユニットの管理オブジェクトのコレクション</param>
        /// <returns></returns>
        public static LANLARELSeriesUnitFileIDGroup Create(string unitFilesFolderName, MultiDisplayGroup group, IEnumerable<ProductModelUnit> units)
        {
            List<UnitFileInfo> unitFiles = new List<UnitFileInfo>();

            int horizontalMaximum = group.Horizontal;
            int verticalMaximum = group.Vertical;
            // Columns run in the outer loop and rows in the inner loop, both starting at 1. A 2 by
            // 2 group therefore yields entries in the order (1,1), (1,2), (2,1), (2,2).
            for (int horizontal = 1; horizontal <= horizontalMaximum; horizontal++)
            {
                for (int vertical = 1; vertical <= verticalMaximum; vertical++)
                {
                    MultiDisplayMonitor moniotr = group.Monitors[horizontal, vertical];
                    string productID = moniotr.ID;
                    string ip = moniotr.Tag.IPAddress;

                    // First throws InvalidOperationException when no unit has this ID. Since a
                    // match requires equal IDs, the unit.ProductID stored below is the same string
                    // as the monitor's ID.
                    ProductModelUnit unit = units.First(s => s.ProductID == productID);
                    // The name comes from the monitor's Position, not from the loop counters. A
                    // monitor at horizontal 2, vertical 1 gives "H2V1", and with folder name
                    // "units" the stored path is "units\H2V1", with no extension.
                    string fileName = @"H" + moniotr.Position.Horizontal.ToString() + @"V" + moniotr.Position.Vertical.ToString();
                    unitFiles.Add(new UnitFileInfo(unitFilesFolderName + @"\" + fileName, ip, unit.ProductID));
                }
            }
            return new LANLARELSeriesUnitFileIDGroup(unitFiles);
        }

        /// <summary>
        /// 指定したIPアドレスのユニットファイル管理オブジェクトを取得します。
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public UnitFileInfo Search(string ipAddress)
        {
            // Returns the first entry in list order whose IP address matches exactly. If there is
            // no match, First throws InvalidOperationException.
            return UnitFiles.First(s=> s.IPAddress == ipAddress);
        }

        /// <summary>
        /// 文字列表現を取得します。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string log = string.Empty;
            foreach(var unitFile in UnitFiles)
            {
                log += string.IsNullOrEmpty(log) ? string.Empty : ",";
                // Each entry adds "[UnitFile]," followed by FileName and ProductID, with a comma
                // between entries. Two entries give "[UnitFile],a,X,[UnitFile],b,Y", and an empty
                // group gives an empty string. The IP address is not included.
                log += "[UnitFile]," + unitFile.ToString();
            }
            return log;
        }

        /// <summary>
        /// 列挙子を取得します。
        /// </summary>
        /// <returns></returns>
        public IEnumerator<UnitFileInfo> GetEnumerator()
        {
            return ((IEnumerable<UnitFileInfo>)UnitFiles).GetEnumerator();
        }

        #region IEnumerable メンバ
        /// <summary>
        /// 列挙子を取得します。
        /// </summary>
        /// <returns></returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<UnitFileInfo>)UnitFiles).GetEnumerator();
        }
        #endregion
    }
}
