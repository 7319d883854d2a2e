namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// ユニットファイルの管理オブジェクトのクラスです。
    /// </summary>
    public class UnitFileInfo
    {
        /// <summary>
        /// ファイル名を取得します。
        /// </summary>
        public string FileName { get; private set; }

        /// <summary>
        /// IPアドレスを取得します。
        /// </summary>
        public string IPAddress { get; private set; }

        /// <summary>
        /// IDを取得します。
        /// </summary>
        public string ProductID { get; private set; }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="id">ID</param>
        public UnitFileInfo(string fileName, string ipAddress, string id)
        {
            // Values are stored as given, with no checks.
            this.FileName = fileName;
            this.IPAddress = ipAddress;
            this.ProductID = id;
        }

        /// <summary>
        /// 文字列表現を取得します。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The IP address is left out here. GroupFileWriter writes FileName, IPAddress and
            // ProductID itself.
            return FileName + "," + ProductID ;
        }
    }
}
