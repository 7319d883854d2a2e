/*
 * Gives each LAN menu value a space-free ID and builds a path from the product ID, the LAN
 * category ID and that ID, optionally followed by a number.
 */
namespace BRIVIRIO
{
    public static class LANMenuExtension
    {
        public static string ToID(this LANMenu menu)
        {
            // A value with no case below returns this empty string.
            string id = string.Empty;
            switch (menu)
            {
                case LANMenu.IPAddress: id = "IPAddress"; break;
                case LANMenu.SubnetMask: id = "SubnetMask"; break;
                case LANMenu.GatewayAddress: id = "GatewayAddress"; break;
                case LANMenu.Function: id = "Function"; break;
                case LANMenu.PortNumber: id = "PortNumber"; break;
            }
            return id;
        }

        public static string ToPath(this LANMenu menu, string productID)
        {
            return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.LAN.ToID(), menu.ToID());
        }
        /// <summary>
        /// Same as the two-part overload, but with the decimal text of number as the last segment.
        /// </summary>
        public static string ToPath(this LANMenu menu, string productID, int number)
        {
            return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.LAN.ToID(), menu.ToID(), number.ToString());
        }
    }
}
