/*
 * Parses a reply of any number of integers for MSD62EX models and dispatches each one as an int
 * under LAN PORT_NUMBER entry n, with n counting from 1. GetControlPortResponse writes a
 * ControlPort under the same LAN PORT_NUMBER path for FDX_S models. No parameter count is
 * enforced, and any other model makes Response throw ArgumentException.
 */
namespace BRIVIRIO.Command
{
    using System;
    using BRIVIRIOFlux;

    /// <summary>
    ///  GetTCPPortResponse protocol command class.
    /// 
    /// BRIVIRIO.Command.GetTCPPortResponse
    ///     {BRIVIRIOFlux.Store
    ///         [Post] -> (path:, apiData:)
    ///      }
    /// </summary>
    public class GetTCPPortResponse : IResponse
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
                return this._ProductID;
            }
        }

        /// <summary>
        ///  初期化
        /// </summary>
        public GetTCPPortResponse(ProductModelUnit unit, Dispatcher dispatcher)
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
            // Only the four MSD62EX variants are accepted here.
            switch (this.Model)
            {
                case ProductModel.MSD62EX:
                case ProductModel.MSD62EX_RE1:
                case ProductModel.MSD62EX_RE2:
                case ProductModel.MSD62EX_RE3:
                    return this.ResponseInMSD62Series(brivirioCommand);

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// コマンド受信時に呼び出します。
        /// </summary>
        /// <param name="brivirioCommand"></param>
        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] data = new string[256];
            int len = StringFormat.ConvertCommandToParameters(brivirioCommand, ref data);

            // 引数チェック(パラメータ数の判定)
            for (int i = 1; i <= len; ++i)
            {
                // Parsing is the only check here, so any int value, such as 0 or 70000, is
                // dispatched; a parameter that does not parse stops the loop after the earlier
                // entries have been dispatched.
                if (!int.TryParse(data[i - 1], out int tcpPort))
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

                //表示パスの作成
                string path = BRIVIRIOAsidePath.CreatePath(new[] { this.ProductID, "LAN", "PORT_NUMBER", i.ToString() });

                // 記録
                Dispatcher.Dispatch(path, tcpPort);
            }

            // With zero parameters the loop is skipped and Success is returned with nothing
            // dispatched.
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
