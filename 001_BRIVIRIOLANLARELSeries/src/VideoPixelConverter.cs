/*
 * Converts positions and sizes from screen pixels into a 0 to 10000 scale relative to the current
 * output's pixel width or height. Each method reads the output's pixel count through
 * WindowSettingQuery for the panel's current OutputNumber, scales by 10000 with integer division,
 * and clamps the result. Positions are clamped to 0 to 10000 and sizes to 2000 to 10000.
 */
namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// 画面上のピクセルをビデオのピクセルに変換するクラス
    /// </summary>
    internal class VideoPixelConverter
    {
        /// <summary>
        /// FDX2シリーズのビデオボードへ照会を行うクラス
        /// </summary>
        private WindowSettingQuery WindowSettingQuery { get; set; }

        /// <summary>
        /// OSDボードの再生画像・出力ボタン群
        /// </summary>
        private CombinationVideoPanel CombinationVideoPanel { get; set; }


        /// <summary>
        /// コンバーターを初期化する
        /// </summary>
        /// <param name="windowSettingQuery">WindowSetting問い合わせオブジェクト</param>
        /// <param name="combinationVideoPanel">OSDボードの再生画像・出力ボタン群</param>
        public VideoPixelConverter(WindowSettingQuery windowSettingQuery, CombinationVideoPanel combinationVideoPanel)
        {
            WindowSettingQuery = windowSettingQuery;
            CombinationVideoPanel = combinationVideoPanel;
        }


        /// <summary>
        /// ポジションの水平方向の値を変換する
        /// </summary>
        /// <param name="controlPositionX">変換対象のX座標</param>
        /// <returns>変換後のX座標</returns>
        public int ConvertHPositionParameter(int controlPositionX)
        {
            // The output number is read on every call, so switching outputs on the panel changes
            // the divisor.
            int outputHPixel = WindowSettingQuery.GetOutputHPixel(CombinationVideoPanel.OutputNumber);

            // Integer division truncates. For example, x = 960 on a 1920-pixel output gives
            // 9600000 / 1920 = 5000, the middle, and x = 1 gives 5. A pixel count of zero throws
            // DivideByZeroException.
            int convertedPixel = (controlPositionX * 10000) / outputHPixel;

            // Negative coordinates clamp to 0, and coordinates past the far edge clamp to 10000.
            if (convertedPixel < 0)
            {
                return 0;
            }
            else if (10000 < convertedPixel)
            {
                return 10000;
            }

            return convertedPixel;
        }

        /// <summary>
        /// ポジションの垂直方向の値を変換する
        /// </summary>
        /// <param name="controlPositionY">変換対象のY座標</param>
        /// <returns>変換後のY座標</returns>
        public int ConvertVPositionParameter(int controlPositionY)
        {
            int outputVPixel = WindowSettingQuery.GetOutputVPixel(CombinationVideoPanel.OutputNumber);

            int convertedPixel = (controlPositionY * 10000) / outputVPixel;

            if (convertedPixel < 0)
            {
                return 0;
            }
            else if (10000 < convertedPixel)
            {
                return 10000;
            }

            return convertedPixel;
        }

        /// <summary>
        /// サイズの水平方向の値を変換する
        /// </summary>
        /// <param name="controlWidth">変換対象の幅</param>
        /// <returns>変換後の幅</returns>
        public int ConvertHSizeParameter(int controlWidth)
        {
            int outputHPixel = WindowSettingQuery.GetOutputHPixel(CombinationVideoPanel.OutputNumber);

            // Sizes clamp from below at 2000, a fifth of the output. For example, a width of 100
            // on a 1920-pixel output gives 520, which is raised to 2000.
            int convertedPixel = (controlWidth * 10000) / outputHPixel;

            if (convertedPixel < 2000)
            {
                return 2000;
            }
            else if (10000 < convertedPixel)
            {
                return 10000;
            }

            return convertedPixel;
        }

        /// <summary>
        /// サイズの垂直方向の値を変換する
        /// </summary>
        /// <param name="controlHeight">変換対象の高さ</param>
        /// <returns>変換後の高さ</returns>
        public int ConvertVSizeParameter(int controlHeight)
        {
            int outputVPixel = WindowSettingQuery.GetOutputVPixel(CombinationVideoPanel.OutputNumber);

            // Heights use the same scale, so 540 on a 1080-line output gives 5000.
            int convertedPixel = (controlHeight * 10000) / outputVPixel;

            if (convertedPixel < 2000)
            {
                return 2000;
            }
            else if (10000 < convertedPixel)
            {
                return 10000;
            }

            return convertedPixel;
        }
    }
}
