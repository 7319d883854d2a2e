/*
 * Parses a reply of any number of channel values for MSD62EX models and dispatches each value as
 * an int under COM_PORT FWD_RX_CH entry n, with n counting from 1. Each value must parse and lie
 * between 0 and 106. No parameter count is enforced, and any other model makes Response throw
 * ArgumentException. Values are dispatched one by one as they pass.
 */
namespace BRIVIRIO.Command
{
    using System;
    using BRIVIRIOFlux;

    /// <summary>
    ///  GetRS232CFowardingRxChannelResponse protocol command class.
    /// 
    /// BRIVIRIO.Command.GetRS232CFowardingRxChannelResponse
    ///     {BRIVIRIOFlux.Store
    ///         [Post] -> (path:, apiData:)
    ///      }
    /// </summary>
    public class GetRS232CFowardingRxChannelResponse : IResponse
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
                return "@GCR";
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
        public GetRS232CFowardingRxChannelResponse(ProductModelUnit unit, Dispatcher dispatcher)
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
                // Parameter i - 1 goes to entry i; when a later value fails, the entries already
                // dispatched for earlier values stay dispatched.
                if (!int.TryParse(data[i - 1], out int channel))
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

                // Both ends are inclusive, so 0 and 106 pass while 107 or -1 returns
                // PARAMETER_ERROR.
                if (channel < 0 || 106 < channel)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

                //表示パスの作成
                string path = BRIVIRIOAsidePath.CreatePath(new[] { this.ProductID, "COM_PORT", "FWD_RX_CH", i.ToString() });

                // 記録
                Dispatcher.Dispatch(path, channel);
            }

            // With zero parameters nothing is dispatched and Success is still returned.
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
