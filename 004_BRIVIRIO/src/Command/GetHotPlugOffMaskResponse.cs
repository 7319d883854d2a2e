/*
 * Handles the @GMK command for one product unit, with the same model switch and parser split as
 * the other response classes. Single-output models need exactly one integer from 1 to 15, which is
 * dispatched to the hot-plug-off mask setting for output 1. FDX models accept each parameter as -2
 * or 1 to 15, and send it to a HOTPLUG_MASK path named by its 1-based position. A parse or range
 * failure returns PARAMETER_ERROR, and an unlisted model throws ArgumentException.
 */
using System;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// LANLAREL-01UHD, XMS-50UHD, XPN-51UHD に対するコマンドレスポンス用クラス:DVI出力、ミュートに切り替えるまでの遅延時間を設定する
    /// </summary>
    public class GetHotPlugOffMaskResponse : IResponse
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
        public string CommandFormat { get { return "@GMK"; } }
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
            // Both branches below assign Result and the default throws, so a null is never
            // returned.
            ReceivedBRIVIRIOCommandResult Result = null;
            switch (this.Model)
            {
                // These single-output models share the one-parameter parser.
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                case ProductModel.RXM_50UHD:
                case ProductModel.XMS_50UHD:
                case ProductModel.XMS_50UHD_CENTERLINE:
                case ProductModel.WPE3_100CL:
                case ProductModel.XPN_51UHD:
                    Result = this.ResponseInLANLAREL01UHD(brivirioCommand);
                    break;
                // FDX models use the per-output list parser.
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                    Result = this.ResponseInFDX2Series(brivirioCommand);
                    break;
                default:
                    // An unsupported model surfaces as an exception, not as a command error
                    // result.
                    throw new ArgumentException();
            }
            return Result;
        }
        #endregion

        //============================================================
        // コンストラクター
        //============================================================
        #region constructor
        public GetHotPlugOffMaskResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            // Model selects the parser and ProductID becomes the first part of every dispatched
            // path.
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
        /// LANLAREL-01UHD, XMS-50UHD, RXP-51UHD コマンドをレスポンスする
        /// </summary> 
        /// <param name="brivirioCommand">IDKコマンド</param>
        /// <returns></returns>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            // コマンドの解析
            var Parameters = new string[256];
            // The returned count, not the 256-slot array size, bounds which parameters are read.
            int ParameterCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref Parameters);

            // コマンドの適合性チェック
            if (ParameterCount != 1)
            {
                // コマンドの適合性が不正コマンド
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // コマンドのパラメーターが解析できないのは、不正コマンド
            int value = 0;
            // Non-numeric or out-of-int-range text fails here before any range check.
            if (int.TryParse(Parameters[0], out value) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // コマンドのパラメーターが不正な値の場合は、不正コマンド
            if (value < 1)
            {
                // Zero and negative values are rejected, including -2, which only the FDX parser
                // allows.
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (15 < value)
            {
                // The upper bound is inclusive, so 15 passes and 16 fails.
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // 設定値を更新
            var Data = new BRIVIRIOFlux.APIData(OutputSettingMenu.HotPlugOffMask.ToPath(this.ProductID, 1), value);
            // Dispatch happens only once the value is known to be within 1 to 15.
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
            int ParameterCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref Parameters);

            // The 1-based index doubles as the output number. A count of 0 skips the loop and
            // still returns Success.
            for (int ParameterIndex = 1; ParameterIndex <= ParameterCount; ParameterIndex++)
            {
                // コマンドのパラメーターが解析できないのは、不正コマンド
                int value = 0;
                // Parameter n sits in slot n-1.
                if (int.TryParse(Parameters[ParameterIndex - 1], out value) == false)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // コマンドのパラメーターが不正な値の場合は、不正コマンド 
                if ((value != -2) && ((value < 1) || (15 < value)))
                {
                    // Values pass if they equal -2 or lie within 1 to 15, so 0 fails while -2 and
                    // 15 pass. Parameters before a failing one are already dispatched when this
                    // error is returned.
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // 設定値を更新
                var Data = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "OUTPUT_SETTINGS", "HOTPLUG_MASK", ParameterIndex.ToString()), value);
                // Each value is sent as soon as it passes, to the HOTPLUG_MASK path ending in its
                // position.
                Dispatcher.Dispatch(Data);
            }
            // Success means every parameter passed and was dispatched.
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
        #endregion
    }
}
