namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// グループファイルの管理オブジェクトです。
    /// </summary>
    public class GroupFile
    {
        /// <summary>
        /// グループの管理オブジェクトを取得します。
        /// </summary>
        public MultiDisplayGroup MultiDisplayGroup { get; private set; }

        /// <summary>
        /// ユニットファイル管理オブジェクトを取得します。
        /// </summary>
        public LANLARELSeriesUnitFileIDGroup UnitFileIDs { get; private set; }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        /// <param name="multiDisplayGroup">グループの管理オブジェクト</param>
        /// <param name="unitFileIDs">ユニットファイルの管理オブジェクト</param>
        public GroupFile(MultiDisplayGroup multiDisplayGroup, LANLARELSeriesUnitFileIDGroup unitFileIDs)
        {
            // This is a plain holder. The reader and the writer build it from, and write it to,
            // the same line format.
            this.MultiDisplayGroup = multiDisplayGroup;
            this.UnitFileIDs = unitFileIDs;
        }
    }
}
