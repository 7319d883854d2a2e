/*
 * Parses four address octets from a reply and dispatches them as an IPAddressValueObject under
 * this product's LAN IP_ADDRESS entry 1. FDX_S and MSD62EX models both go through the method named
 * for FDX2, so both families share the same four-parameter format; any other model throws
 * ArgumentException. The octets are parsed and range-checked one after another, and the first
 * failure returns PARAMETER_ERROR, so nothing is dispatched unless all four pass.
 */
namespace BRIVIRIO.Command
{
    using System;
    using BRIVIRIOFlux;

    /// <summary>
    ///  GetIPAddressResponse protocol command class.
    /// 
    /// BRIVIRIO.Command.GetIPAddressResponse
    ///     {BRIVIRIOFlux.Store
    ///         [Post] -> (path:, apiData:)
    ///      }
    /// </summary>
    public class GetIPAddressResponse : IResponse
    {
        /// <summary>
        ///  機種名取得
        /// </summary>
        public ProductModel Model { get; private set; }
        /// <summary>
        ///  データ格納枠
        /// </summary>
        private Dispatcher Dispatcher { get; set; }
        /// <summary>
        ///  製品ID
        ///  製品出荷時に設定する341フォーマットの機種の識別番号
        /// </summary>
        private string _ProductID { get; set; }
        /// <summary>
        ///  コマンド
        /// </summary>
        public string CommandFormat
        {
            get
            {
                return "@GIP";
            }
        }
        /// <summary>
        ///  製品ID
        ///  製品出荷時に設定する341フォーマットの機種の識別番号
        /// </summary>
        public string ProductID
        {
            get
            {
                // Read-only view of the ID copied in the constructor; it is used as the first path
                // segment.
                return this._ProductID;
            }
        }

        /// <summary>
        ///  初期化
        /// </summary>
        public GetIPAddressResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        /// <summary>
        /// コマンド受信時に呼び出します。
        /// </summary>
        /// <param name="brivirioCommand"></param>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            // Twelve models are accepted here, eight FDX_S and four MSD62EX, and they all run the
            // same parser.
            switch (this.Model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                case ProductModel.MSD62EX:
                case ProductModel.MSD62EX_RE1:
                case ProductModel.MSD62EX_RE2:
                case ProductModel.MSD62EX_RE3:
                    return this.ResponseInFDX2Series(brivirioCommand);

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// コマンド受信時に呼び出します。
        /// </summary>
        /// <param name="brivirioCommand"></param>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] data = new string[256];
            // len is the count returned by ConvertCommandToParameters and is compared with 4
            // before any slot of data is read.
            int len = StringFormat.ConvertCommandToParameters(brivirioCommand, ref data);

            // 引数チェック(パラメータ数の判定)
            if (len != 4)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // Each octet is parsed and bounded before the next one is read; for parameters 192,
            // 168, 0 and 300 the first three pass and the fourth fails at its upper bound.
            if (!int.TryParse(data[0], out int ipAddress1))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (ipAddress1 < 0)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // The first three octets are each held to 0 through 255.
            if (255 < ipAddress1)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (!int.TryParse(data[1], out int ipAddress2))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (ipAddress2 < 0)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (255 < ipAddress2)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // Same parse and bounds pattern as the first two octets.
            if (!int.TryParse(data[2], out int ipAddress3))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (ipAddress3 < 0)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (255 < ipAddress3)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (!int.TryParse(data[3], out int ipAddress4))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (ipAddress4 < -2)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // The fourth octet shares the upper bound of 255 with the others.
            if (255 < ipAddress4)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            //表示パスの作成
            string path = BRIVIRIOAsidePath.CreatePath(new[] { this.ProductID, "LAN", "IP_ADDRESS", 1.ToString() });

            // 記録
            var ipAddressValueObject = new IPAddressValueObject(ipAddress1, ipAddress2, ipAddress3, ipAddress4);
            // The octets go into the value object in reply order, first to fourth.
            var apiData = new APIData(path, ipAddressValueObject);
            // This single dispatch runs only after all four octets pass, as an APIData rather than
            // as a separate path and value pair.
            Dispatcher.Dispatch(apiData);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
