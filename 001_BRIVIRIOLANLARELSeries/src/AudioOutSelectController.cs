
/*
 * Writes the audio output selection for a window into the target model's settings, through an
 * updater looked up by a setting key.
 */
namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// 音声ウィンドウ機能関連
    /// オーディオ出力コントローラー
    /// </summary>
    class AudioOutSelectController
    {
        private FDX2SeriesObject FDX2SeriesObject { get; set; }

        ProductModelSettingUpdaterCreator UpdaterCreator{get;set;}
        /// <summary>
        /// 音声ウィンドウ機能関連
        /// オーディオ出力コントローラー
        /// </summary>
        /// <param name="fDX2SeriesObject">対象機種オブジェクト</param>
        public AudioOutSelectController(FDX2SeriesObject fDX2SeriesObject)
        {
            FDX2SeriesObject = fDX2SeriesObject;

            // The creator is built once per controller from the same model object, while the
            // updater itself is looked up again on each call.
            UpdaterCreator = new ProductModelSettingUpdaterCreator(fDX2SeriesObject);

        }

        /// <summary>
        /// 音声をウィンドウに紐付ける
        /// </summary>
        /// <param name="output">出力オプション番号</param>
        /// <param name="windowNumber">ウィンドウ番号</param>
        /// <returns>成否</returns>
        public bool SetAudioOutSelect(int output, int windowNumber)
        {
            // Returns the updater's success result unchanged; the product ID comes first, followed
            // by output and windowNumber in that order.
            return UpdaterCreator.GetUpdater("OUTPUT_AUDIO_SETTINGS,AUDIO_OUT_SELECT")
                .Update(FDX2SeriesObject.ProductID, output, windowNumber);
        }
    }
}
