/*
 * Translates output-setting menu values into ID strings and builds product-scoped paths from them
 * through BRIVIRIOAsidePath.CreatePath. Each ToPath call takes the category ID from
 * ProductModelMenu.OutputSetting first and the item ID from ToID second. The numbered overload
 * appends the number as a final segment.
 */
namespace BRIVIRIO
{
    public static class OutputSettingMenuExtension
    {
        public static string ToID(this OutputSettingMenu menu)
        {
            // Starts empty and stays empty for any value not matched below, so callers get ""
            // rather than an exception.
            string id = string.Empty;
            switch (menu)
            {
                case OutputSettingMenu.Equalizer: id = "Output Equlizer"; break;
                case OutputSettingMenu.OutputMode: id = "Output Mode"; break;
                case OutputSettingMenu.SyncOutput: id = "SyncOutput"; break;
                case OutputSettingMenu.VideoOutput: id = "Video Output"; break;
                case OutputSettingMenu.VideoSwitching: id = "Video Switching"; break;
                case OutputSettingMenu.SwitchingSpeed: id = "Switching Speed"; break;
                case OutputSettingMenu.WipeColor: id = "Wipe Color"; break;
                case OutputSettingMenu.OutputConnecter: id = "Output Connecter"; break;
                case OutputSettingMenu.HDCPOutputMode: id = "HDCP Output Mode"; break;
                case OutputSettingMenu.HDCPErrorRetry: id = "HDCP Error Retry"; break;
                case OutputSettingMenu.DeepColorOutput: id = "Deep Color Output"; break;
                
                case OutputSettingMenu.CECConnection: id = "CEC Connection"; break;
                case OutputSettingMenu.AutoSwitchingOn: id = "Auto Switching On"; break;
                case OutputSettingMenu.AutoSwitchingMask: id = "Auto Switching Mask"; break;
                case OutputSettingMenu.AutoSwitchingMode: id = "Auto Switching Mode"; break;
                // "Long Reach Mode" is also an input-setting ID; the OutputSetting category
                // segment keeps the resulting paths distinct.
                case OutputSettingMenu.LongReachMode: id = "Long Reach Mode"; break;
                case OutputSettingMenu.OutputHDMIMode: id = "Output HDMI Mode"; break;

                case OutputSettingMenu.OutputHDCPMode: id = "Output HDCP Mode"; break;
                // ID text does not always mirror the enum name; for example, HotPlugOffMask maps
                // to "HotPlugOff Mask". The string literal, not the enum name, is what ends up in
                // the path.
                case OutputSettingMenu.HotPlugOffMask: id = "HotPlugOff Mask"; break;
            }
            return id;
        }

        public static string ToPath(this OutputSettingMenu menu, string productID)
        {
            return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.OutputSetting.ToID(), menu.ToID());
        }
        public static string ToPath(this OutputSettingMenu menu, string productID, int number)
        {
            return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.OutputSetting.ToID(), menu.ToID(), number.ToString());
        }
    }
}
