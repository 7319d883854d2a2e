/*
 * Reads the input audio stable-wait setting from one unit, using a query creator built in the
 * constructor and the product ID stored beside it.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesGetRemoteControlInputAudioSettingsClient
    {
        private string ProductID { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        public FDX2SeriesGetRemoteControlInputAudioSettingsClient(FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            ProductID = productID;
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
        }

        /// <summary>
        /// Reads the audio stable wait of the inputs.
        /// </summary>
        public bool GetStatusFromUnit()
        {
            return GetAudioStableWait();
        }

        public bool GetAudioStableWait()
        {
            // The comma-separated key picks the group and the item, and the bool from
            // UpdateValueAllFromUnit is passed straight back.
            return QueryCreator.GetQuery("INPUT_AUDIO_SETTINGS,AUDIO_STABLE_WAIT")
                               .UpdateValueAllFromUnit(ProductID);
        }
    }
}
