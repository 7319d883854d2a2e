/*
 * Reads ten output signal settings of one unit, such as sync output, HDCP mode, deep colour,
 * hot-plug mask and the SDI modes. Each getter runs one query keyed by group and item for the
 * stored product ID. GetStatusFromUnit chains all ten, and each getter can also refresh a single
 * setting on its own.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesGetRemoteControlOutputSettingsClient
    {
        private string ProductID { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        public FDX2SeriesGetRemoteControlOutputSettingsClient(FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            ProductID = productID;
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
        }

        /// <summary>
        /// Reads the output signal settings in a fixed order and returns false at the first failed
        /// read, leaving the later settings unread.
        /// </summary>
        public bool GetStatusFromUnit()
        {
            if (!GetSyncSignalOutput())
                return false;

            if (!GetNoSignalImage())
                return false;

            if (!GetHDCPOutputMode())
                return false;

            if (!GetSignalFormat())
                return false;

            // Example: if the deep colour read fails, the switching effect, EDID error mode,
            // hot-plug mask and both SDI reads are skipped.
            if (!GetDeepColor())
                return false;

            // VIDEO_SWITCHING_EFFECT under OUTPUT_SETTINGS is a different key from the item of the
            // same name that the multi-window client reads under MULTI_WINDOW.
            if (!GetVideoSwitchingEffect())
                return false;

            if (!GetEDIDErrorOutputMode())
                return false;

            if (!GetHotPlugMask())
                return false;

            if (!GetSDIColorSpaceConversion())
                return false;

            if (!GetSDIOutputMode())
                return false;

            // True only after all ten reads returned true.
            return true;
        }

        public bool GetSyncSignalOutput()
        {
            return QueryCreator.GetQuery("OUTPUT_SETTINGS,SYNC_SIGNAL_OUTPUT")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetNoSignalImage()
        {
            return QueryCreator.GetQuery("OUTPUT_SETTINGS,NO_SIGNAL_IMAGE")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetHDCPOutputMode()
        {
            return QueryCreator.GetQuery("OUTPUT_SETTINGS,HDCP_OUTPUT_MODE")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetSignalFormat()
        {
            return QueryCreator.GetQuery("OUTPUT_SETTINGS,SIGNAL_FORMAT")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetDeepColor()
        {
            return QueryCreator.GetQuery("OUTPUT_SETTINGS,DEEP_COLOR")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetVideoSwitchingEffect()
        {
            return QueryCreator.GetQuery("OUTPUT_SETTINGS,VIDEO_SWITCHING_EFFECT")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetEDIDErrorOutputMode()
        {
            // The item is spelled EDID_ERR_OUTPUT_MODE, not as in the method name; the key string,
            // not the method name, selects the setting.
            return QueryCreator.GetQuery("OUTPUT_SETTINGS,EDID_ERR_OUTPUT_MODE")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetHotPlugMask()
        {
            return QueryCreator.GetQuery("OUTPUT_SETTINGS,HOTPLUG_MASK")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetSDIColorSpaceConversion()
        {
            // The trailing period is part of the item name, and the key is matched as written, so
            // removing the period would name a different item.
            return QueryCreator.GetQuery("OUTPUT_SETTINGS,SDI_COLOR_SPACE_CONV.")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetSDIOutputMode()
        {
            return QueryCreator.GetQuery("OUTPUT_SETTINGS,SDI_OUTPUT_MODE")
                               .UpdateValueAllFromUnit(ProductID);
        }
    }
}
