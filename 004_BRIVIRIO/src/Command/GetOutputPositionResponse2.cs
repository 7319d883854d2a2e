/*
 * Handles the "@GOP" reply for MSD6210 models. It reads the parameters as X/Y pairs, range-checks
 * each pair and dispatches it as a VideoPosition for the output numbered by the pair's position.
 * Model and product ID are taken from the ProductModelUnit at construction, and Response throws
 * ArgumentException for any model outside the four MSD6210 variants. Each pair is sent before the
 * next is checked, so a PARAMETER_ERROR from a later pair leaves the earlier dispatches in place.
 */
using System;
using BRIVIRIO.IO;
using BRIVIRIOFlux;


namespace BRIVIRIO.Command
{
    /// <summary>
    /// 出力位置応答 (ver2)
    /// </summary>
    public class GetOutputPositionResponse2 : IResponse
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
        private string _ProductID { get; set; }

        /// <summary>
        /// BRIVIRIOCommand
        /// </summary>
        public string CommandFormat
        {
            get
            {
                // GetWindowPositionAndSizeResponse uses the same "@GOP" text. With both
                // registered, Response uses whichever was registered first, and Response2 runs
                // both on the same message.
                return "@GOP";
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
        public GetOutputPositionResponse2(ProductModelUnit unit, Dispatcher dispatcher)
        {
            // Fixed for the lifetime of the instance; the model chooses the branch in Response,
            // and the ID prefixes each dispatched path.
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

            // Any model other than the four MSD6210 variants throws, so this responder must only
            // be built for those units.
            switch (Model)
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
                // 引数検査(X座標)
                int positionX;
                // Pair n reads X from slot 2n-2 and Y from slot 2n-1. Six parameters give 3 pairs,
                // and seven still give 3, with the last value ignored.
                if (!Int32.TryParse(parameters[(index - 1) * 2], out positionX))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // X must be within -100 to 100 inclusive and Y within -30 to 30, the same ranges
                // as the input position reply.
                if (positionX < -100)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (100 < positionX)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // 引数検査(Y座標)
                int positionY;
                if (!Int32.TryParse(parameters[(index - 1) * 2 + 1], out positionY))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (positionY < -30)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (30 < positionY)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // The path is ProductID/OUTPUT_TIMING/OUTPUT_POSITION/n. For "0,0,20,-30", output
                // 1 gets (0,0) and output 2 gets (20,-30), since -30 is inside the allowed range.
                string path = BRIVIRIOAsidePath.CreatePath(new string[] { this.ProductID, "OUTPUT_TIMING", "OUTPUT_POSITION", index.ToString() });
                VideoPosition videoPosition = new VideoPosition(positionX, positionY);
                Dispatcher.Dispatch(path, videoPosition);
            }

            // Success also covers zero or one parameter, where no pair exists and nothing is
            // dispatched.
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
