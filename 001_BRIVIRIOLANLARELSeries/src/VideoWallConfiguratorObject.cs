/*
 * Abstract base holding the shared state of a video wall configuration: pattern names, unit IDs,
 * product model units, display groups, client and I/O pools, and a dispatcher. Subclasses fill the
 * protected-set collections and implement the ID bookkeeping and the backup, reboot and write
 * operations against units. GetUnits resolves a named group's monitor IDs into units through the
 * MultiDisplayGroups and ProductModelUnits collections.
 */
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public abstract class VideoWallConfiguratorObject
    {
        /// <summary>
        /// パターン名称
        /// </summary>
        private string _PatternName { get; set; }
        /// <summary>
        /// パターンリスト名称
        /// </summary>
        public string PatternListName { get; set; }
        /// <summary>
        /// パターン名称
        /// </summary>
        public string PatternName
        {
            get
            {
                return _PatternName;
            }
            set
            {
                // The backing property is assigned before the event is raised, so handlers read
                // the new name through PatternName. The event fires on every set, even when the
                // value is unchanged, and is skipped when no handler is subscribed.
                _PatternName = value;
                if (PatternNameChanged != null)
                {
                    PatternNameChanged(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// パターンリストの値
        /// </summary>
        public MultiDisplayPatternGroup VideoWallPatterns { get; protected set; }
        /// <summary>
        /// 接続されているIDを管理するリスト
        /// </summary>
        public MultiDisplayUnitIDObservableCollection UnitIDs { get; protected set; }
        /// <summary>
        /// 接続されているプロダクトモデルを管理するリスト
        /// </summary>
        public ProductModelUnitGroup ProductModelUnits { get; protected set; }
        /// <summary>
        /// These are named groups of monitor IDs, and GetUnits reads them by group name.
        /// </summary>
        public MultiDisplayGroupCollection MultiDisplayGroups { get; protected set; }
        /// <summary>
        /// 受信データ管理クライアント
        /// </summary>
        public BRIVIRIO.IO.ProductModelClientGroup Clients { get; protected set; }
        public ProductInformationGroup ProductInformationGroup { get; protected set; }
        public Dispatcher Dispatcher { get; protected set; }
        public event EventHandler PatternNameChanged;
        /// <summary>
        /// ソケットプール
        /// </summary>
        public BRIVIRIO.IO.SocketPool SocketPool { get; protected set; }
        /// <summary>
        /// シリアルポートプール
        /// </summary>
        public BRIVIRIO.IO.SerialPortPool SerialPortPool { get; protected set; }
        #region Create関数群

        /// <summary>
        /// グループ名を指定してユニットを取得する
        /// </summary>
        /// <param name="groupName"></param>
        public virtual List<ProductModelUnit> GetUnits(string groupName)
        {
            List<ProductModelUnit> units = new List<ProductModelUnit>();
            // Units come back in the order of the group's MonitorIDs. An empty group yields an
            // empty list.
            foreach (var id in MultiDisplayGroups[groupName].MonitorIDs)
            {
                var unit = ProductModelUnits[id];
                units.Add(unit);
            }
            return units;
        }
        #endregion

        #region 機器とIDの管理

        public abstract void AddProductInfo(ProductInformation product);

        public abstract void AddUnitID(ProductInformation product, string productID);

        public abstract MultiDisplayUnitID GetID(string productID);

        public abstract bool Contains(string ipAddress);

        public abstract IEnumerable<MultiDisplayUnitID> GetIDs(string groupName);

        public abstract IEnumerable<MultiDisplayUnitID> SearchSameGroupIDs(string productID);

        public abstract void WriteToUnitAll();

        public abstract MessageResult WriteBackupDataToUnit(string ipAddress, string restoreCommand);

        public abstract MessageResult WriteRebootToUnit(string ipAddress, string restoreCommand);

        public abstract IVideoWallMenuQueryService GetMenuQuery();

        #endregion

        /// <summary>
        /// Defaults to 16 and is virtual so a subclass can report a different count.
        /// </summary>
        public virtual int PatternCount { get; set; } = 16;
    }
}
