/*
 * Turns power-on-setting menu values into ID strings and builds paths from a product ID, the
 * power-on-setting category ID and that ID, with an optional trailing number.
 */
namespace BRIVIRIO
{
    public static class PowerOnSettingMenuExtension
    {
        public static string ToID(this PowerOnSettingMenu menu)
        {
            // A value with no case below yields this empty string.
            string id = string.Empty;
            switch (menu)
            {
                case PowerOnSettingMenu.PowerOnSwitch: id = "PowerOnSwitch"; break;
                case PowerOnSettingMenu.DisplayPower: id = "DisplayPower"; break;
                // The literal is used verbatim in the path, so any edit to it changes the path.
                case PowerOnSettingMenu.CommandOrPreset: id = "CommandOrPrese"; break;
                case PowerOnSettingMenu.OparationLock: id = "OparationLock"; break;
            }
            return id;
        }

        public static string ToPath(this PowerOnSettingMenu menu, string productID)
        {
            return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.PowerOnSetting.ToID(), menu.ToID());
        }
        public static string ToPath(this PowerOnSettingMenu menu, string productID, int number)
        {
            return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.PowerOnSetting.ToID(), menu.ToID(), number.ToString());
        }
    }
}
