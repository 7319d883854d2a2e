/*
 * Parses four mask octets from a reply and dispatches them as a SubnetMaskValueObject under this
 * product's LAN SUBNET_MASK entry 1. FDX_S and MSD62EX models both go through the method named for
 * FDX2, so both families share the same four-parameter format; any other model throws
 * ArgumentException. The octets are checked in order, and the first one that fails to parse or
 * falls out of range returns PARAMETER_ERROR, so nothing is dispatched unless all four pass.
 */
namespace BRIVIRIO.Command
{
    using System;
    using BRIVIRIOFlux;

    /// <summary>
    ///  GetSubnetMaskResponse protocol command class.
    /// 
    /// BRIVIRIO.Command.GetSubnetMaskResponse
    ///     {BRIVIRIOFlux.Store
    ///         [Post] -> (path:, apiData:)
    ///      }
    /// </summary>
    public class GetSubnetMaskResponse : IResponse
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
                return "@GSB";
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
                // Read-only view of the ID copied in the constructor; it is the first path
                // segment.
                return this._ProductID;
            }
        }

        /// <summary>
        ///  初期化
        /// </summary>
        public GetSubnetMaskResponse(ProductModelUnit unit, Dispatcher dispatcher)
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
            // Twelve models are accepted here, eight FDX_S and four MSD62EX, and they all share
            // one parser.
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
            // len is compared with 4 before any slot of data is read.
            int len = StringFormat.ConvertCommandToParameters(brivirioCommand, ref data);

            // 引数チェック(パラメータ数の判定)
            if (len != 4)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // Each octet is parsed and bounded before the next one is read; for parameters 255,
            // 255, 256 and 0 the third fails at its upper bound.
            if (!int.TryParse(data[0], out int subnetMask1))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (subnetMask1 < 0)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // The first three octets are each held to 0 through 255.
            if (255 < subnetMask1)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (!int.TryParse(data[1], out int subnetMask2))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (subnetMask2 < 0)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (255 < subnetMask2)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // Same parse and bounds pattern as the first two octets.
            if (!int.TryParse(data[2], out int subnetMask3))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (subnetMask3 < 0)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (255 < subnetMask3)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (!int.TryParse(data[3], out int subnetMask4))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (subnetMask4 < -2)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // The fourth octet shares the upper bound of 255 with the others.
            if (255 < subnetMask4)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            //表示パスの作成
            string path = BRIVIRIOAsidePath.CreatePath(new[] { this.ProductID, "LAN", "SUBNET_MASK", 1.ToString() });

            // 記録
            SubnetMaskValueObject subnetMaskValueObject = new SubnetMaskValueObject(subnetMask1, subnetMask2, subnetMask3, subnetMask4);
            // The octets go into the value object in reply order, first to fourth.
            var apiData = new APIData(path, subnetMaskValueObject);
            // This single dispatch, wrapped in APIData, happens only after all four octets pass.
            Dispatcher.Dispatch(apiData);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
