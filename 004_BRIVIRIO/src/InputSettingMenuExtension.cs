/*
 * Maps each input-setting menu value to its fixed ID text and builds the settings path for that
 * item under a product, with an optional numbered form. ToPath relies on ToID for the last named
 * segment.
 */
using System;

namespace BRIVIRIO
{
    public static class InputSettingMenuExtension
    {
        public static string ToID(this InputSettingMenu menu)
        {
            // A value with no case below leaves this empty string, so ToID returns "" instead of
            // throwing.
            string id = string.Empty;
            switch (menu)
            {
                case InputSettingMenu.InputVideoDetect: id = "Input Video Detect"; break;
                case InputSettingMenu.InputHDCPEnable: id = "Input Enable"; break;
                case InputSettingMenu.AnalogInputType: id = "Analog Input Type"; break;
                case InputSettingMenu.InputOffCheck:id = "Input Off Check";break;
                case InputSettingMenu.InputADType: id = "Input AD Type"; break;
                case InputSettingMenu.InputTableFixed: id = "Input Table Fixed"; break;
                case InputSettingMenu.LongReachMode: id = "Long Reach Mode"; break;
            }
            return id;
        }

        public static string ToPath(this InputSettingMenu menu, string productID)
        {
            return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.InputSetting.ToID(), menu.ToID());
        }
        /// <summary>
        /// Adds number as a further segment after the item ID, for example 2 becomes "2".
        /// </summary>
        public static string ToPath(this InputSettingMenu menu, string productID, int number)
        {
            return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.InputSetting.ToID(), menu.ToID(), number.ToString());
        }
    }
}
