/*
 * Maps preset-memory menu values to ID strings and builds paths under a product ID and the
 * preset-memory category ID, with an optional number segment.
 */
using System;

namespace BRIVIRIO
{
    public static class PresetMemoryMenuExtension
    {
        public static string ToID(this PresetMemoryMenu menu)
        {
            // Any value other than the three listed returns this empty string.
            string id = string.Empty;
            switch (menu)
            {
                case PresetMemoryMenu.CrossPointMemory: id = "CrossPoint Memory"; break;
                case PresetMemoryMenu.PresetMemory: id = "Preset Memory"; break;
                case PresetMemoryMenu.Startup: id = "Startup"; break;
            }
            return id;
        }

        public static string ToPath(this PresetMemoryMenu menu, string productID)
        {
            return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.PresetMemory.ToID(), menu.ToID());
        }
        /// <summary>
        /// For example, number 5 adds a segment "5" after the item ID.
        /// </summary>
        public static string ToPath(this PresetMemoryMenu menu, string productID, int number)
        {
            return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.PresetMemory.ToID(), menu.ToID(), number.ToString());
        }
    }
}
