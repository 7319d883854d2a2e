/*
 * Builds @SBC commands that carry two colours, blank first and background second, plus the @GBC
 * query. The Create that takes only a unit finds both colours itself, from entry 1 of the unit's
 * output-timing menu paths, and sends them with no number. The path-based Create reads the colours
 * from the caller's paths and puts the number first. BackgroundColorCommand uses the same @SBC
 * mnemonic but sends a single colour.
 */
namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="BlankColorAndBackgroundColorCommand"]'/> 
    public static class BlankColorAndBackgroundColorCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            // Both paths are built with entry 1, so this overload reads only the first entry.
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.BlankColor, 1);
            var blankColor = (RGBColor)unit.GetValue(path);
            path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.BackgoundColor, 1);
            var backgroundColor = (RGBColor)unit.GetValue(path);
            // The result is the same text as CreateSendCommand(blank, background): six fields,
            // blank RGB then background RGB. Blank (0,0,0) with background (0,0,255) gives
            // "@SBC,0,0,0,0,0,255".
            return "@SBC," + blankColor.Red + "," + blankColor.Green + "," + blankColor.Blue + "," + backgroundColor.Red + "," + backgroundColor.Green + "," + backgroundColor.Blue;
        }

        public static string Create(string pathBlankColor, string pathBackgoundColor, int number, ProductModelUnit unit)
        {
            var blankColor = (RGBColor)unit.GetValue(pathBlankColor);
            var backgroundColor = (RGBColor)unit.GetValue(pathBackgoundColor);
            return CreateSendCommand(number, blankColor, backgroundColor);
        }

        public static string CreateSendCommand(RGBColor blankColor, RGBColor backgroundColor)
        {
            return "@SBC," + blankColor.Red + "," + blankColor.Green + "," + blankColor.Blue + "," + backgroundColor.Red + "," + backgroundColor.Green + "," + backgroundColor.Blue;
        }

        public static string CreateSendCommand(int number, RGBColor blankColor, RGBColor backgroundColor)
        {
            // The number comes before the six colour fields: number 2 with the same colours gives
            // "@SBC,2,0,0,0,0,0,255".
            return string.Join(",", "@SBC", number, blankColor.Red, blankColor.Green, blankColor.Blue, backgroundColor.Red, backgroundColor.Green, backgroundColor.Blue);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GBC";
        }

        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GBC", number);
        }
    }
}
