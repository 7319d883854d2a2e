/*
 * Maps each entry of the Others menu to its ID text and builds the matching path under a product
 * ID. Unlike the sibling mappings, an unlisted value here throws an exception instead of yielding
 * an empty ID.
 */
using System;

namespace BRIVIRIO
{
    public static class OthersMenuExtension
    {
        public static string ToID(this OthersMenu menu)
        {
            string id = string.Empty;
            switch (menu)
            {
                // These IDs go into the path exactly as written, spacing included, so changing any
                // character changes the path that is produced.
                case OthersMenu.OparationLockMode: id = " Oparation Lock Mode"; break;
                case OthersMenu.OperationLock: id = " Oparation Lock"; break;
                case OthersMenu.Buzzer: id = "Buzzer"; break;
                case OthersMenu.CommandAutoLock: id = "Command Auto Lock"; break;
                case OthersMenu.InputStatus: id = "Input Status"; break;
                case OthersMenu.OutputStatus: id = "Output Status"; break;
                case OthersMenu.EDIDStatus: id = "EDID Status"; break;
                case OthersMenu.BoadStatus: id = "Boad Status"; break;
                case OthersMenu.FanStatus: id = "Fan Status"; break;
                case OthersMenu.PowerStatus: id = "Power Status"; break;
                case OthersMenu.VoltageStatus: id = "Voltage Status"; break;
                // Any value not listed throws ArgumentException. Both ToPath overloads then throw
                // too, before CreatePath is reached.
                default: throw new ArgumentException();
            }
            return id;
        }

        public static string ToPath(this OthersMenu menu, string productID)
        {
            return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.Others.ToID(), menu.ToID());
        }
        public static string ToPath(this OthersMenu menu, string productID, int number)
        {
            return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.Others.ToID(), menu.ToID(), number.ToString());
        }
    }
}
