/*
 * Handles the "@GOP" reply for FDX models. It turns a window number plus either an explicit size
 * and position or a single option value into WINDOW_SIZE and WINDOW_POSITION dispatches under
 * MULTI_WINDOW. Response throws ArgumentException for any non-FDX model. With five parameters,
 * size and position are range-checked and dispatched as VideoSize and VideoPosition. With two, an
 * InvalidVideoSize and an InvalidVideoPosition built from the option value are dispatched instead.
 * Size is dispatched before position is checked, so a bad X or Y returns PARAMETER_ERROR after the
 * size has already gone out.
 */
using System;
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// ウインドウ位置とサイズ要求応答
    /// </summary>
    public class GetWindowPositionAndSizeResponse : IResponse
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
                // GetOutputPositionResponse2 uses the same "@GOP" text. When both are registered,
                // Response uses whichever was registered first, and Response2 runs both on the
                // same message.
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
        public GetWindowPositionAndSizeResponse(ProductModelUnit unit, Dispatcher dispatcher)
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

            // Only the eight FDX variants are parsed; any other model throws.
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

            // 引数検査(ウインドウ番号)
            int windowIndex;
            // Parsed before the count is looked at. The window number has no range check and is
            // used as given in both paths.
            if (!Int32.TryParse(parameters[0], out windowIndex))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // サイズと位置が指定された時
            if (readParameterCount == 5)
            {
                // 引数検査(幅)
                int width;
                // The five-value layout is window, width, height, X, Y. For "2,3840,2160,0,0",
                // window 2 gets size 3840x2160 and position (0,0).
                if (!Int32.TryParse(parameters[1], out width))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // Width and height must each be 2000 to 10000 inclusive, so a width of 1920 fails
                // here.
                if (width < 2000)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (10000 < width)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

            // 引数検査(高さ)
            int height;
            if (!Int32.TryParse(parameters[2], out height))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (height < 2000)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (10000 < height)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // ウインドウサイズの通知
                string windowSizePath = BRIVIRIOAsidePath.CreatePath(new string[] { this.ProductID, "MULTI_WINDOW", "WINDOW_SIZE", windowIndex.ToString() });
                VideoSize videoSize = new VideoSize(width, height);
                // Sent under ProductID/MULTI_WINDOW/WINDOW_SIZE/window before X and Y are even
                // parsed.
                Dispatcher.Dispatch(windowSizePath, videoSize);

                // 引数検査(X座標)
                int positionX;
                if (!Int32.TryParse(parameters[3], out positionX))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // Position ranges start at 0, unlike the size minimum of 2000; X and Y both go up
                // to 10000.
                if (positionX < 0)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (10000 < positionX)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // 引数検査(Y座標)
                int positionY;
                if (!Int32.TryParse(parameters[4], out positionY))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (positionY < 0)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (10000 < positionY)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // ウインドウ位置の通知
                string windowPositionPath = BRIVIRIOAsidePath.CreatePath(new string[] { this.ProductID, "MULTI_WINDOW", "WINDOW_POSITION", windowIndex.ToString() });
                VideoPosition videoPosition = new VideoPosition(positionX, positionY);
                // The path differs from the size path only in its WINDOW_POSITION segment, with
                // the same window number.
                Dispatcher.Dispatch(windowPositionPath, videoPosition);
            }
            else if (readParameterCount == 2)
            {
                // 引数検査(オプション)
                int fukureOption;
                // The two-value layout is window and option. Any integer option is accepted, and
                // both dispatches below carry it.
                if (!Int32.TryParse(parameters[1], out fukureOption))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // 無効なサイズと位置の通知
                string windowSizePath = BRIVIRIOAsidePath.CreatePath(new string[] { this.ProductID, "MULTI_WINDOW", "WINDOW_SIZE", windowIndex.ToString() });
                // Passed as a VideoSize, so it travels the same dispatch path as a real size; the
                // position below follows the same pattern.
                VideoSize videoSize = new InvalidVideoSize(fukureOption);
                Dispatcher.Dispatch(windowSizePath, videoSize);

                string windowPositionPath = BRIVIRIOAsidePath.CreatePath(new string[] { this.ProductID, "MULTI_WINDOW", "WINDOW_POSITION", windowIndex.ToString() });
                VideoPosition videoPosition = new InvalidVideoPosition(fukureOption);
                Dispatcher.Dispatch(windowPositionPath, videoPosition);
            }

            // Any count other than 5 or 2, such as 3, skips both branches and still returns
            // Success with nothing dispatched.
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
