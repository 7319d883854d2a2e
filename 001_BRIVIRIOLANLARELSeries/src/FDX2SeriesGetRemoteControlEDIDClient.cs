/*
 * Refreshes the EDID settings of one unit by reading them back from the unit, one setting key per
 * getter, with each read reporting success as a bool. GetStatusFromUnit runs the getters as a
 * chain, and each getter can also be called alone to refresh a single setting. All queries come
 * from a query creator built on the FDX2SeriesObject passed to the constructor.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesGetRemoteControlEDIDClient
    {
        /// <summary>
        /// Identifies the unit every query reads from; it is stored as given, without checks.
        /// </summary>
        private string ProductID { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        public FDX2SeriesGetRemoteControlEDIDClient(FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            ProductID = productID;
            // Built once here and shared by every getter, each of which asks it for a query by its
            // comma-joined key string.
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
        }

        /// <summary>
        /// Reads the EDID settings in a fixed order and returns false at the first failed read,
        /// leaving the later settings unread.
        /// </summary>
        public bool GetStatusFromUnit()
        {
            // No read here is skipped by a board or model check, unlike the audio board read
            // elsewhere, so all six always run when the earlier ones succeed.
            if (!GetResolution())
                return false;

            if (!GetChannelForExternalMode())
                return false;

            if (!GetDeepColor())
                return false;

            if (!GetFrameRate())
                return false;

            if (!GetAudioFormat())
                return false;

            if (!GetSpeaker())
                return false;

            // True only when all six reads succeeded.
            return true;
        }

        /// <summary>
        /// Each getter refreshes every value of one setting from the unit identified by ProductID
        /// and reports whether that succeeded.
        /// </summary>
        public bool GetResolution()
        {
            return QueryCreator.GetQuery("EDID,RESOLUTION")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetChannelForExternalMode()
        {
            return QueryCreator.GetQuery("EDID,CH._FOR_EXTERNAL_MODE")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetDeepColor()
        {
            return QueryCreator.GetQuery("EDID,DEEP_COLOR")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetFrameRate()
        {
            return QueryCreator.GetQuery("EDID,FRAME_RATE")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetAudioFormat()
        {
            return QueryCreator.GetQuery("EDID,AUDIO_FORMAT")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetSpeaker()
        {
            return QueryCreator.GetQuery("EDID,SPEAKER")
                               .UpdateValueAllFromUnit(ProductID);
        }
    }
}
