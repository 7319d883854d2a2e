/*
 * Builds the query text and the set command for a numbered unit's wipe color; both builders write
 * the color's red, green and blue parts as three fields after the number.
 */
using BRIVIRIO.Product;

namespace BRIVIRIO.IO {
    public class WipeColorCommand {
        public static string Create(string path, int number, ProductModelUnit unit) {
            // The value stored at path must be an RGBColor or the cast throws.
            RGBColor value = (RGBColor)unit.GetValue(path);
            return string.Join(",",
                "@SWC", number,
                value.Red,
                value.Green,
                value.Blue);
        }
    
        public static string CreateSetCommand(int number, RGBColor wipeColor) {
            // Example: number 1 with red 255, green 0 and blue 0 joins to "@SWC,1,255,0,0".
            return string.Join(",",
                "@SWC", number,
                wipeColor.Red,
                wipeColor.Green,
                wipeColor.Blue);
        }

        public static string CreateGetCommand() {
            return "@GWC";
        }
    }
}
