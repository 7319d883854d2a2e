/*
 * Resolves preset-command menu values to ID strings and builds product-scoped paths from them.
 * Each path places the PresetCommand category ID between the product ID and the item ID,
 * optionally followed by a number.
 */
namespace BRIVIRIO
{
    public static class PresetCommandMenuExtension
    {
        public static string ToID(this PresetCommandMenu menu)
        {
            // An unmatched value leaves this empty string as the result.
            string id = string.Empty;
            switch (menu)
            {
                case PresetCommandMenu.CommandEdit: id = "CommandEdit"; break;
                case PresetCommandMenu.ReceiveCommand: id = "ReceiveCommand"; break;
                case PresetCommandMenu.CommandLink: id = "CommandLink"; break;
                case PresetCommandMenu.InvalidTime: id = "InvalidTime"; break;
                // Every character of this literal, punctuation included, is carried into the path
                // as it stands.
                case PresetCommandMenu.CommandTally: id = "CommandTally,"; break;
                case PresetCommandMenu.FlashTime: id = "FlashTime"; break;
            }
            return id;
        }

        public static string ToPath(this PresetCommandMenu menu, string productID)
        {
            return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.PresetCommand.ToID(), menu.ToID());
        }
        public static string ToPath(this PresetCommandMenu menu, string productID, int number)
        {
            return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.PresetCommand.ToID(), menu.ToID(), number.ToString());
        }
    }
}
