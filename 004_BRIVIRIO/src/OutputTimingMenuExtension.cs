/*
 * Maps output-timing menu values to ID strings and builds paths for them under a product ID and
 * the output-timing category ID. ToID supplies the last named segment for both ToPath overloads,
 * and the numbered overload adds one more segment after it.
 */
namespace BRIVIRIO
{
    public static class OutputTimingMenuExtension
    {
        public static string ToID(this OutputTimingMenu menu)
        {
            // A value with no case below returns this empty string unchanged.
            string id = string.Empty;
            switch (menu)
            {
                // Several enum names differ from their IDs: OutputResolution becomes "Resolution",
                // OutputAspect becomes "Monitor Aspect", Aspect becomes "Input Aspect" and
                // OverScan becomes "Input Over Scan".
                case OutputTimingMenu.OutputResolution: id = "Resolution"; break;
                case OutputTimingMenu.OutputAspect: id = "Monitor Aspect"; break;
                case OutputTimingMenu.Aspect: id = "Input Aspect"; break;
                case OutputTimingMenu.OverScan: id = "Input Over Scan"; break;
                // These input-named IDs match strings in the input-timing mapping, but the
                // OutputTiming category segment places them on a separate path.
                case OutputTimingMenu.InputPosition: id = "Input Position"; break;
                case OutputTimingMenu.OutputPosition: id = "Output Position"; break;
                case OutputTimingMenu.InputSize: id = "Input Size"; break;
                case OutputTimingMenu.OutputSize: id = "Output Size"; break;
                case OutputTimingMenu.InputMasking: id = "Input Masking"; break;
                case OutputTimingMenu.OutputMasking: id = "Output Masking"; break;
                case OutputTimingMenu.BackgoundColor: id = "Backgound Color"; break;
                case OutputTimingMenu.TestPattern: id = "Test Pattern"; break;
                case OutputTimingMenu.BlankColor: id = "Blank Color"; break;
                case OutputTimingMenu.OutputContrast: id = "Output Contrast"; break;
                case OutputTimingMenu.OutputBrightness: id = "Output Brightness"; break;
                case OutputTimingMenu.OutputRotate: id = "Output Rotate"; break;
                case OutputTimingMenu.OutputMirror: id = "Output Mirror"; break;
                case OutputTimingMenu.FadeOutIn: id = "Fade Out In"; break;
                case OutputTimingMenu.HDCPOutput: id = "HDCP Output"; break;
            }
            return id;
        }

        public static string ToPath(this OutputTimingMenu menu, string productID)
        {
            return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.OutputTiming.ToID(), menu.ToID());
        }
        /// <summary>
        /// number is written as decimal text, so 1 gives a final segment "1".
        /// </summary>
        public static string ToPath(this OutputTimingMenu menu, string productID, int number)
        {
            return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.OutputTiming.ToID(), menu.ToID(), number.ToString());
        }
    }
}
