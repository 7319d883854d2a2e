/*
 * Handles the "@GSE" reply for FDX models. The message must carry exactly a window number and a
 * switching effect code, and the code is dispatched as an int in APIData under
 * ProductID/MULTI_WINDOW/VIDEO_SWITCHING_EFFECT/window. Response throws ArgumentException for any
 * non-FDX model. Every check runs before the single dispatch, so a rejected message sends nothing.
 */
using System;
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// 切換効果要求応答
    /// </summary>
    public class GetWindowVideoSwitchingEffectResponse : IResponse
    {
        /// <summary>
        /// 商品番号
        /// </summary>
        public ProductModel Model { get; private set; }

        /// <summary>
        /// ディスパッチャー
        /// </summary>
        Dispatcher Dispatcher { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        string _ProductID { get; set; }

        /// <summary>
        /// BRIVIRIOCommand
        /// </summary>
        public string CommandFormat
        {
            get
            {
                // The responder chooses this module when this text appears in the received
                // message.
                return "@GSE";
            }
        }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string ProductID
        {
            get
            {
                return _ProductID;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="unit">ProductModelUnit</param>
        /// <param name="dispatcher">Dispatcher</param>
        public GetWindowVideoSwitchingEffectResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            // The model selects the FDX branch in Response, and the product ID prefixes the
            // dispatched path.
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        /// <summary>
        /// 応答関数
        /// </summary>
        /// <param name="brivirioCommand">BRIVIRIOCommand</param>
        /// <returns>応答結果</returns>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult ret = null;

            switch (Model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    ret = ResponseInFDX2Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }

            return ret;
        }

        /// <summary>
        /// 応答関数 ※FDX2Series用
        /// </summary>
        /// <param name="brivirioCommand">BRIVIRIOCommand</param>
        /// <returns>応答結果</returns>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] parameters = new string[256];

            int readParameterCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);

            // 引数検査(引数数)
            if (readParameterCount != 2)
            {
                // Exactly 2 values are required; unlike the pair-based responders, extra values
                // are rejected rather than ignored.
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // 引数検査(ウインドウ番号)
            int windowIndex;
            // Any integer is taken as the window number, including 0 or negative values.
            if (!Int32.TryParse(parameters[0], out windowIndex))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // 引数検査(切換効果)
            int switchingEffect;
            if (!Int32.TryParse(parameters[1], out switchingEffect))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // Only -2, 0 and 1 pass: for "3,1" window 3 receives 1, while "3,2" fails here.
            if(switchingEffect != -2 && switchingEffect != 0 && switchingEffect != 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // 切換効果の通知
            string path = BRIVIRIOAsidePath.CreatePath(new string[] { this.ProductID, "MULTI_WINDOW", "VIDEO_SWITCHING_EFFECT", windowIndex.ToString() });
            // Path and value are wrapped together in APIData, unlike the setup level reply, which
            // passes path and int separately.
            APIData apiData = new APIData(path, switchingEffect);
            Dispatcher.Dispatch(apiData);

            // Success means one dispatch was made for one window.
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
