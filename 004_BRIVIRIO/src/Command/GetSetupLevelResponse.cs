/*
 * Handles the "@GSU" reply for MSD6210 models. Each parameter is a setup level that must be an
 * integer from -20 to 20, and it is dispatched as a plain int under
 * ProductID/IMAGE_EFFECT/SETUP_LEVEL/n, where n is its 1-based position. Response throws
 * ArgumentException for any other model. Values are checked and dispatched one by one, so the
 * first bad value returns PARAMETER_ERROR after the earlier ones were already sent.
 */
using System;
using BRIVIRIO.IO;
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// セットアップレベル応答
    /// </summary>
    public class GetSetupLevelResponse : IResponse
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
                return "@GSU";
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
        public GetSetupLevelResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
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
                case ProductModel.MSD6210E:
                case ProductModel.MSD6210D:
                case ProductModel.MSD6210C:
                case ProductModel.MSD6210A:
                    // Only the four MSD6210 variants reach the parser; the default branch throws
                    // instead of returning a result.
                    ret = ResponseInMSD62Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }

            return ret;
        }

        /// <summary>
        /// 応答関数 ※MSD62Series用
        /// </summary>
        /// <param name="brivirioCommand">BRIVIRIOCommand</param>
        /// <returns>応答結果</returns>
        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameters = new string[256];

            int parameterCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);

            // Unlike the pair-based responders, each single parameter is its own entry. "3,-5,21"
            // dispatches 3 to entry 1 and -5 to entry 2, then fails on 21.
            for (int index = 1; index <= parameterCount; index++)
            {
                // 引数検査
                int setupLevelValue;
                // Slot index-1 holds the value for entry index.
                if (!Int32.TryParse(parameters[index - 1], out setupLevelValue))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // 範囲外
                if (setupLevelValue < -20 || 20 < setupLevelValue)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                string path = BRIVIRIOAsidePath.CreatePath(new string[] { this.ProductID, "IMAGE_EFFECT", "SETUP_LEVEL", index.ToString() });
                // Dispatched as a bare int with its path, not wrapped in APIData.
                Dispatcher.Dispatch(path, setupLevelValue);
            }

            // An empty parameter list also ends here, with nothing dispatched.
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
