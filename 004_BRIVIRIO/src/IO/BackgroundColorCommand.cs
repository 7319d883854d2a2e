/*
 * Builds the @SBC set string and the @GBC get string for one numbered colour. Create reads the
 * RGBColor stored at a path and hands it, with the number, to CreateSendCommand.
 */
namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="BackgroundColorCommand"]'/> 
    public static class BackgroundColorCommand
    {
        public static string Create(string pathBackgoundColor, int number, ProductModelUnit unit)
        {
            // The stored value must be an RGBColor, or this cast throws.
            var backgroundColor = (RGBColor)unit.GetValue(pathBackgoundColor);
            return CreateSendCommand(number, backgroundColor);
        }

        public static string CreateSendCommand(int number, RGBColor backgroundColor)
        {
            // Fields go number, red, green, blue: number 1 with (255,0,0) gives "@SBC,1,255,0,0".
            return string.Join(",", "@SBC", number, backgroundColor.Red, backgroundColor.Green, backgroundColor.Blue);
        }

        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GBC", number);
        }
    }
}
