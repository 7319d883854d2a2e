/*
 * Reads five input signal settings from one unit through a query creator built from the series
 * object. Each getter runs one query, keyed by a group and an item name, for the stored product
 * ID. GetStatusFromUnit chains the getters, and because each getter is public it can also refresh
 * a single setting on its own.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesGetRemoteControlInputSettingsClient
    {
        /// <summary>
        /// Set once in the constructor and passed with every query to name the unit being read.
        /// </summary>
        private string ProductID { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        public FDX2SeriesGetRemoteControlInputSettingsClient(FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            ProductID = productID;
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
        }

        /// <summary>
        /// Reads the input signal settings in a fixed order and returns false at the first failed
        /// read, leaving the later settings unread.
        /// </summary>
        public bool GetStatusFromUnit()
        {
            if (!GetNoInputMonitoring())
                return false;

            if (!GetHDCPInputMode())
                return false;

            if (!GetSDIAudioGroup())
                return false;

            if (!Get3GSDIDualStream())
                return false;

            if (!GetSDIInputMode())
                return false;

            // Reached only when all five reads returned true.
            return true;
        }

        public bool GetNoInputMonitoring()
        {
            return QueryCreator.GetQuery("INPUT_SETTINGS,NO_INPUT_MONITORING")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetHDCPInputMode()
        {
            return QueryCreator.GetQuery("INPUT_SETTINGS,HDCP_INPUT_MODE")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetSDIAudioGroup()
        {
            return QueryCreator.GetQuery("INPUT_SETTINGS,SDI_AUDIO_GROUP")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool Get3GSDIDualStream()
        {
            // The item name starts with an underscore, and the key is matched exactly as written,
            // so dropping the underscore would name a different item.
            return QueryCreator.GetQuery("INPUT_SETTINGS,_3G-SDI_DUAL_STREAM")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetSDIInputMode()
        {
            return QueryCreator.GetQuery("INPUT_SETTINGS,SDI_INPUT_MODE")
                               .UpdateValueAllFromUnit(ProductID);
        }
    }
}
