/*
 * Handles the @GDC command for one product unit. The constructor keeps the unit's model and ID
 * along with the dispatcher, and Response picks a parser by model. For the single-output models,
 * the command must carry exactly one integer, 0 or 1. That value is dispatched as APIData to the
 * deep-color output setting for output 1. For the FDX models, each parameter is checked in turn
 * against -2, 0, 1 and 2, then dispatched to a DEEP_COLOR path named by its 1-based position. A
 * parse or range failure returns PARAMETER_ERROR, and an unlisted model throws ArgumentException.
 */
using System;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// LANLAREL-01UHD, FDx Series に対するコマンドレスポンス用クラス:ディープカラー出力機能を設定する
    /// </summary>
    public class GetDeepColorResponse : IResponse
    {
        //============================================================
        // フィールド
        //============================================================
        #region private

        #endregion

        //============================================================
        // プロパティ
        //============================================================
        #region public
        /// <summary>
        /// Productモデル
        /// </summary>
        public ProductModel Model { get; private set; }
        /// <summary>
        /// FluxAPIのディスパッチャー
        /// </summary>
        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; } = null;
        /// <summary>
        /// ProductID
        /// </summary>
        private string _ProductID { get; set; } = null;
        #endregion

        //============================================================
        // プロパティ
        //============================================================
        #region public
        /// <summary>
        /// レスポンスするコマンドの書式
        /// </summary>
        public string CommandFormat { get { return "@GDC"; } }
        /// <summary>
        /// ProductID
        /// </summary>
        public string ProductID { get { return this._ProductID; } }
        #endregion

        //============================================================
        // メソッド(public)
        //============================================================
        #region public
        /// <summary>
        /// コマンドをレスポンスする
        /// </summary>
        /// <param name="brivirioCommand">IDKコマンド</param>
        /// <returns></returns>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            // Result is never returned as null, because every listed model assigns it and the
            // default case throws.
            ReceivedBRIVIRIOCommandResult Result = null;
            switch (this.Model)
            {
                // FDX models take a parameter list in which each position addresses one output.
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                    Result = this.ResponseInFDX2Series(brivirioCommand);
                    break;
                // These models share one parser that accepts exactly one parameter.
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                case ProductModel.RXM_50UHD:
                case ProductModel.XMS_50UHD:
                case ProductModel.XMS_50UHD_CENTERLINE:
                case ProductModel.WPE3_100CL:
                case ProductModel.XPN_51UHD:
                    Result = this.ResponseInLANLAREL01UHD(brivirioCommand);
                    break;
                default:
                    // An unsupported model is reported as an exception to the caller, not as a
                    // PARAMETER_ERROR result, so callers must be ready to catch it.
                    throw new ArgumentException();
            }
            return Result;
        }
        #endregion

        //============================================================
        // コンストラクター
        //============================================================
        #region constructor
        public GetDeepColorResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            // Response reads Model to choose a parser, and both parsers read ProductID to build
            // the setting path, so both must be set here before any command arrives.
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }
        #endregion

        //============================================================
        // メソッド(protected)
        //============================================================
        #region protected
        #endregion

        //============================================================
        // メソッド(private)
        //============================================================
        #region private
        /// <summary>
        /// LANLAREL-01UHD コマンドをレスポンスする
        /// </summary> 
        /// <param name="brivirioCommand">IDKコマンド</param>
        /// <returns></returns>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            // コマンドの解析
            var Parameters = new string[256];
            // Only the returned count says how many entries of the 256-slot array hold parameters.
            int ParameterCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref Parameters);

            // コマンドの適合性チェック
            if (ParameterCount != 1)
            {
                // コマンドの適合性が不正コマンド
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // コマンドのパラメーターが解析できないのは、不正コマンド
            int value = 0;
            // TryParse rejects empty, non-numeric and out-of-int-range text, such as "1a" or
            // "9999999999".
            if (int.TryParse(Parameters[0], out value) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            };

            // コマンドのパラメーターが不正な値の場合は、不正コマンド
            if ((value != 0) && (value != 1)) // ここの値が実際のコマンドの値
            {
                // A parameter of "2" ends here, and nothing is dispatched.
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // 設定値を更新
            var Data = new BRIVIRIOFlux.APIData(OutputSettingMenu.DeepColorOutput.ToPath(this.ProductID, 1), value);
            // The setting is written only after every check has passed, so a rejected command
            // leaves it unchanged.
            Dispatcher.Dispatch(Data);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
        /// <summary>
        /// FDx Series コマンドをレスポンスする
        /// </summary>
        /// <param name="brivirioCommand">IDKコマンド</param>
        /// <returns></returns>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {

            // コマンドの解析
            var Parameters = new string[256];
            // No count check is made here; the loop below handles any number of parameters.
            int ParameterCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref Parameters);
            // ParameterIndex starts at 1 because it also names the output in the path. With a
            // count of 0 the loop is skipped, and Success is returned with nothing dispatched.
            for (int ParameterIndex = 1; ParameterIndex <= ParameterCount; ParameterIndex++)
            {
                // コマンドのパラメーターが解析できないのは、不正コマンド
                int value = 0;
                // Parameter n is read from array slot n-1.
                if (int.TryParse(Parameters[ParameterIndex - 1], out value) == false)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                };

                // コマンドのパラメーターが不正な値の場合は、不正コマンド
                if ((value != -2) && (value != 0) && (value != 1) && (value != 2)) // ここの値が実際のコマンドの値
                {
                    // The first bad parameter returns the error, but parameters before it are
                    // already dispatched. For parameters 1 then 5, output 1 is set to 1 before 5
                    // is rejected.
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // 設定値を更新
                var Data = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "OUTPUT_SETTINGS", "DEEP_COLOR", ParameterIndex.ToString()), value);
                // Each valid value is sent at once. The second parameter, for example, goes to the
                // DEEP_COLOR path ending in "2".
                Dispatcher.Dispatch(Data);
            }
            // Success is reached only when every parameter has parsed and passed the value check.
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
        #endregion
    }
}
