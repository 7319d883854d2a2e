namespace BRIVIRIO.Command
{
    using System;
    using BRIVIRIOFlux;

    /// <summary>
    ///  GetControlPortResponse protocol command class.
    /// 
    /// BRIVIRIO.Command.GetControlPortResponse
    ///     {BRIVIRIOFlux.Store
    ///         [Post] -> (path:, apiData:)
    ///      }
    /// </summary>
    public class GetControlPortResponse : IResponse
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
                return "@GLP";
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
                // Read-only view of the ID set in the constructor; it is the first segment of the
                // dispatched path.
                return this._ProductID;
            }
        }

        /// <summary>
        ///  初期化
        /// </summary>
        public GetControlPortResponse(ProductModelUnit unit, Dispatcher dispatcher)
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
            // Only FDX_S models reach the parser, so other families never get past this switch.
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
            int len = StringFormat.ConvertCommandToParameters(brivirioCommand, ref data);

            // 引数チェック(パラメータ数の判定)
            if (len != 2)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (!int.TryParse(data[0], out int devPort))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // Port 1100 is the only value allowed below 6000; every other port must fall within
            // 6000 to 6999, so 1100 and 6500 pass while 5999 fails.
            if(devPort != 1100)
            {
                if(devPort < 6000)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // This bound applies to 1100 as well and always lets it through; 7000 fails here.
            if (6999 < devPort)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (!int.TryParse(data[1], out int isEnabled))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // Together with the next check, this leaves 0 and 1 as the only flag values.
            if (isEnabled < 0)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (1 < isEnabled)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // 記録
            var controlPort = new ControlPort(devPort, isEnabled == 1 ? true : false);
            // The entry index is fixed at 1 whatever the reply contains.
            var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(new[] { this.ProductID, "LAN", "PORT_NUMBER", "1" }), controlPort);
            // The path and value are wrapped in APIData before dispatch rather than passed as a
            // separate pair.
            Dispatcher.Dispatch(apiData);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
