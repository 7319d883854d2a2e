/*
 * Resets the output settings of one numbered entry for a product by calling the base
 * InitializeSetting once per "OUTPUT_SETTINGS,..." key. Initialize runs six resets in a fixed
 * order and stops at the first one that fails. Each single-setting method is public, so a caller
 * can also reset one setting alone with the same productID and number.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesOutputSettingsInitializer : FDX2SeriesMenuSettingsInitializer
    {
        public FDX2SeriesOutputSettingsInitializer(ProductModelSettingUpdaterCreator updaterCreator) : base(updaterCreator)
        {
        }
        /// <summary>
        /// The order is HDCP mode, signal format, deep color, switching effect, EDID error mode,
        /// then hotplug mask. If deep color fails, the first two stay reset, and the effect, EDID
        /// and hotplug settings are not touched. Nothing is rolled back.
        /// </summary>
        public override bool Initialize(string productID, int number)
        {
            if (!InitializeHDCPOutputMode(productID, number))
            {
                return false;
            }
            if (!InitializeSignalFormat(productID, number))
            {
                return false;
            }
            if (!InitializeDeepColor(productID, number))
            {
                return false;
            }
            if (!InitializeVideoSwitchingEffect(productID, number))
            {
                return false;
            }
            if (!InitializeEDIDRoorOutputMode(productID, number))
            {
                return false;
            }
            if (!InitializeHotPlugMask(productID, number))
            {
                return false;
            }
            return true;
        }

        public bool InitializeHDCPOutputMode(string productID, int number)
        {
            // Every wrapper passes productID and number through unchanged. Only the key string
            // differs, so the key alone picks the setting.
            return InitializeSetting(productID,number , "OUTPUT_SETTINGS,HDCP_OUTPUT_MODE");
        }

        public bool InitializeSignalFormat(string productID, int number)
        {
            return InitializeSetting(productID, number, "OUTPUT_SETTINGS,SIGNAL_FORMAT");
        }

        public bool InitializeDeepColor(string productID, int number)
        {
            return InitializeSetting(productID, number, "OUTPUT_SETTINGS,DEEP_COLOR");
        }

        public bool InitializeVideoSwitchingEffect(string productID, int number)
        {
            return InitializeSetting(productID, number, "OUTPUT_SETTINGS,VIDEO_SWITCHING_EFFECT");
        }

        public bool InitializeEDIDRoorOutputMode(string productID, int number)
        {
            return InitializeSetting(productID, number, "OUTPUT_SETTINGS,EDID_ERR_OUTPUT_MODE");
        }

        public bool InitializeHotPlugMask(string productID, int number)
        {
            return InitializeSetting(productID, number, "OUTPUT_SETTINGS,HOTPLUG_MASK");
        }
    }

}
