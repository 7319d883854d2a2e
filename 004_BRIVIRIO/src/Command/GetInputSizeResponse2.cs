/*
 * Handles the "@GNS" reply for MSD6210 models. It reads the parameters as width/height pairs,
 * range-checks each pair and dispatches it as a VideoSize under the input number given by its
 * position in the list. Model and product ID come from the ProductModelUnit at construction, and
 * Response throws ArgumentException for any other model. Validation and dispatch alternate pair by
 * pair, so a failing pair returns PARAMETER_ERROR after all earlier pairs have already been
 * dispatched.
 */
using System;
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using BRIVIRIO.Command;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// 入力サイズ要求応答 (Ver2)
    /// </summary>
    public class GetInputSizeResponse2 : IResponse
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
                // The responder selects this module when this text occurs anywhere in the received
                // message.
                return "@GNS";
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
        public GetInputSizeResponse2(ProductModelUnit unit, Dispatcher dispatcher)
        {
            // Model is set only here, so a responder built for a non-MSD6210 unit throws on every
            // Response call.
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

            switch(Model)
            {
                case ProductModel.MSD6210E:
                case ProductModel.MSD6210D:
                case ProductModel.MSD6210C:
                case ProductModel.MSD6210A:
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
            // 引数格納領域用
            string[] parameters = new string[256];

            // 引数数
            int readParameterCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);

            // 偶数個パラメーターが入ってくる前提
            for (int index = 1; index <= (readParameterCount / 2); index++)
            {
                // 引数検査(幅)
                int width;
                // Pair n reads width from slot 2n-2 and height from slot 2n-1. With 3 parameters,
                // 3/2 = 1 pair is read and the third value is ignored.
                if (!Int32.TryParse(parameters[(index - 1) * 2], out width))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // Width must lie within -100 to 100 inclusive, so negative widths pass.
                if (width < -100)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (100 < width)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // 引数検査(高さ)
                int height;
                if (!Int32.TryParse(parameters[(index - 1) * 2 + 1], out height))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // Height must lie within -30 to 30 inclusive.
                if (height < -30)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (30 < height)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // The path is ProductID/OUTPUT_TIMING/INPUT_SIZE/n, where n is the 1-based pair
                // number. For "50,20,80,-10", the second dispatch goes to input 2 with width 80
                // and height -10.
                string path = BRIVIRIOAsidePath.CreatePath(new string[] { this.ProductID, "OUTPUT_TIMING", "INPUT_SIZE", index.ToString() });
                VideoSize videoSize = new VideoSize(width, height);
                Dispatcher.Dispatch(path, videoSize);
            }

            // Returned only after every pair was dispatched; an empty parameter list also ends
            // here.
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
