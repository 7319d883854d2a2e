/*
 * Builds @SOB set strings and @GOB get strings for an int brightness. The unit-only Create reads
 * entry 1 of the output-timing menu and sends no number. The path-based Create reads the caller's
 * path and sends the number through CreateSetCommand. Both send forms are public.
 */
namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="OutputBrightnessCommand"]'/> 
    public static class OutputBrightnessCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.OutputBrightness, 1);
            int brightness = (int)unit.GetValue(path);
            // A stored brightness of 50 gives "@SOB,50", the same as CreateSendCommand(50).
            return "@SOB," + brightness;
        }

        public static string Create(string path, int number, ProductModelUnit unit)
        {
            int brightness = (int)unit.GetValue(path);
            return CreateSetCommand(number, brightness);
        }

        public static string CreateSendCommand(int brightness)
        {
            return "@SOB," + brightness;
        }

        public static string CreateSetCommand(int number, int brightness)
        {
            // Number 3 with brightness 50 gives "@SOB,3,50".
            return string.Join(",", "@SOB", number, brightness);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GOB";
        }

        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GOB", number);
        }
    }
}
