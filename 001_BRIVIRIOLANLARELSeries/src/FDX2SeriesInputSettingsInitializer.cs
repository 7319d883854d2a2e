/*
 * Resets the input menu settings of a product's numbered entry by initializing four setting keys
 * in turn, each through the inherited InitializeSetting. Initialize stops at the first step that
 * returns false, so the settings after a failed one are left untouched.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesInputSettingsInitializer : FDX2SeriesMenuSettingsInitializer
    {
        public FDX2SeriesInputSettingsInitializer(ProductModelSettingUpdaterCreator updaterCreator) : base(updaterCreator) { }
        /// <summary>
        /// The order is input detect, HDCP mode, SDI audio group, then 3G-SDI dual stream, and true
        /// comes back only when all four succeed.
        /// </summary>
        public override bool Initialize(string productID, int number)
        {
            if(!this.InitializeInputDetect(productID, number))
            {
                return false;
            }

            if(!this.InitializeHDCPEnabled(productID, number))
            {
                return false;
            }

            if(!this.InitializeSDIAudioGroup(productID, number))
            {
                return false;
            }

            if(!this.InitializeSDIDualStream(productID, number))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Each key is the menu group and the setting name joined by a comma, as InitializeSetting
        /// receives it.
        /// </summary>
        public bool InitializeInputDetect(string productID, int number) { return this.InitializeSetting(productID, number, @"INPUT_SETTINGS,NO_INPUT_MONITORING"); }
        public bool InitializeHDCPEnabled(string productID, int number) { return this.InitializeSetting(productID, number, @"INPUT_SETTINGS,HDCP_INPUT_MODE"); }
        public bool InitializeSDIAudioGroup(string productID, int number) { return this.InitializeSetting(productID, number, @"INPUT_SETTINGS,SDI_AUDIO_GROUP"); }
        public bool InitializeSDIDualStream(string productID, int number) { return this.InitializeSetting(productID, number, @"INPUT_SETTINGS,_3G-SDI_DUAL_STREAM"); }
    }
}
