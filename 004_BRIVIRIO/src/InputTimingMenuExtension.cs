/*
 * Converts input-timing menu values into ID strings and joins each one, under the input-timing
 * category ID, with a product ID to form a path. Both ToPath overloads pass segments to
 * BRIVIRIOAsidePath.CreatePath in the order product, category, item, then the optional number.
 */
namespace BRIVIRIO
{
    public static class InputTimingMenuExtension
    {
        public static string ToID(this InputTimingMenu menu)
        {
            // A value with no case below falls through and returns this empty string; nothing is
            // thrown.
            string id = string.Empty;
            switch (menu)
            {
                case InputTimingMenu.TotalDot: id = "Total Dot"; break;
                case InputTimingMenu.Start: id = "Start"; break;
                case InputTimingMenu.Display: id = "Display"; break;
                case InputTimingMenu.AutoStartPos: id = "Auto Start Pos"; break;
                case InputTimingMenu.UnknownTiming: id = "Unknown Timing"; break;
                case InputTimingMenu.Tracking: id = "Tracking"; break;
                // "Input Position" and "Input Size" also appear in the output-timing mapping. The
                // category segment from ProductModelMenu.InputTiming keeps the two paths apart.
                case InputTimingMenu.InputPosition: id = "Input Position"; break;
                case InputTimingMenu.InputSize: id = "Input Size"; break;
                case InputTimingMenu.InputAspect: id = "Input Aspect"; break;
                case InputTimingMenu.InputSharpness: id = "Input Sharpness"; break;
                case InputTimingMenu.InputContrast: id = "Input Contrast"; break;
                case InputTimingMenu.InputBrightness: id = "Input Brightness"; break;
                case InputTimingMenu.InputHue: id = "Input Hue"; break;
                case InputTimingMenu.InputSaturation: id = "Input Saturation"; break;
                case InputTimingMenu.InputGamma: id = "Input Gamma"; break;
            }
            return id;
        }

        public static string ToPath(this InputTimingMenu menu, string productID)
        {
            return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.InputTiming.ToID(), menu.ToID());
        }
        /// <summary>
        /// number is turned into decimal text, so 3 yields a fourth segment "3".
        /// </summary>
        public static string ToPath(this InputTimingMenu menu, string productID, int number)
        {
            return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.InputTiming.ToID(), menu.ToID(), number.ToString());
        }
    }
}
