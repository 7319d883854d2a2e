/*
 * Builds @SOC set strings and @GOC get strings from an RGBColor contrast value, one field per
 * channel. The unit-only Create reads entry 1 of the output-timing menu and sends no number. The
 * path-based Create reads the caller's path and adds the number through the numbered
 * CreateSendCommand.
 */
namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="OutputContrastCommand"]'/> 
    public static class OutputContrastCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.OutputContrast, 1);
            var outputContrast = (RGBColor)unit.GetValue(path);
            // Channels go red, green, blue: (100,90,80) gives "@SOC,100,90,80", the same text as
            // CreateSendCommand(outputContrast).
            return "@SOC," + outputContrast.Red + "," + outputContrast.Green + "," + outputContrast.Blue;
        }

        public static string Create(string path, int number, ProductModelUnit unit)
        {
            // The value stored at the path must be an RGBColor, or this cast throws.
            RGBColor outputContrast = (RGBColor)unit.GetValue(path);
            return CreateSendCommand(number, outputContrast);
        }

        public static string CreateSendCommand(RGBColor outputContrast)
        {
            return "@SOC," + outputContrast.Red + "," + outputContrast.Green + "," + outputContrast.Blue;
        }

        public static string CreateSendCommand(int number, RGBColor outputContrast)
        {
            // The number comes before the channels: number 2 with (100,90,80) gives
            // "@SOC,2,100,90,80".
            return string.Join(",", "@SOC", number, outputContrast.Red, outputContrast.Green, outputContrast.Blue);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GOC";
        }

        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GOC", number);
        }
    }
}
