/*
 * Builds @SOI set strings and the @GOI get string from a WindowFlipH value or an int. Create reads
 * entry 1 of the video-function menu and sends the enum's int value with no number. The numbered
 * overloads put the number first.
 */
namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="WindowFlipHCommand"]'/> 
    public static class WindowFlipHCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, VideoFunctionMenu.WindowFlipH, 1);
            WindowFlipH windowFlipH = (WindowFlipH)unit.GetValue(path);
            // The enum is cast to int, and no number field is sent.
            return "@SOI," + (int)windowFlipH;
        }

        public static string CreateSendCommand(int number, int value)
        {
            // Number 3 with value 1 gives "@SOI,3,1".
            return string.Join(",", "@SOI", number, value);
        }

        public static string CreateSendCommand(int number, WindowFlipH windowFlipH)
        {
            // Produces the same text as the int overload with (int)windowFlipH as the value.
            return string.Join(",", "@SOI", number, (int)windowFlipH);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GOI";
        }
    }
}
