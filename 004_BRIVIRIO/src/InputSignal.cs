namespace BRIVIRIO
{
    // メインコンテンツと搬送をかねるクラス
    public class InputSignal
    {
        /// <summary>
        /// ビデオタイプを取得する。I/P SD/HD/UHD F/P M/S
        /// </summary>
        public string VideoType { get; private set; }

        /// <summary>
        /// ビデオフォーマットを取得する。
        /// </summary>
        public string VideoFormat { get; private set; }

        /// <summary>
        /// オーディオフォーマットを取得する。 HO H2O I2O Non-LPCM DTS-HDMA DTS-m Dolby MAT TrueHD DSDupto6ch 3DHBR8ch 3DDSD リザーブ 8ch LPCM FIXED Neural:X 
        /// </summary>
        public string AudioFormat { get; private set; }

        /// <summary>
        /// ビデオカラースペースを取得する   RGB RGHLim YcbCr422 YcbCr444 メインコンテンツと搬送をかねる
        /// </summary>
        public string ColorSpace { get; private set; }

        /// <summary>
        /// 入力(HDCPの有無)を取得する。
        /// </summary>
        public string HasHDCPInput { get; private set; }

        /// <summary>
        /// "N" in every field marks an empty signal, and IsNoSignal checks only VideoType.
        /// </summary>
        private static readonly string NoSignal = "N";

        /// <summary>
        /// 空のインプットシグナルを取得する
        /// </summary>
        public static InputSignal Empty
        {
            get
            {
                // A new instance is returned each time.
                return new InputSignal(NoSignal, NoSignal, NoSignal, NoSignal);
            }
        }

        /// <summary>
        /// ColorSpace is left null by this overload.
        /// </summary>
        public InputSignal(string videoType, string videoFormat, string audioFormat, string hasHDCPInput)
        {
            this.VideoType = videoType;
            this.VideoFormat = videoFormat;
            this.AudioFormat = audioFormat;
            this.HasHDCPInput = hasHDCPInput;
        }

        public InputSignal(string videoType, string videoFormat, string colorSpace, string audioFormat, string hasHDCPInput)
        {
            this.VideoType = videoType;
            this.VideoFormat = videoFormat;
            this.ColorSpace = colorSpace;
            this.AudioFormat = audioFormat;
            this.HasHDCPInput = hasHDCPInput;
        }

        public static bool IsNoSignal(InputSignal inputSignal)
        {
            // Throws NullReferenceException on a null argument.
            return inputSignal.VideoType == NoSignal;
        }
    }
}
