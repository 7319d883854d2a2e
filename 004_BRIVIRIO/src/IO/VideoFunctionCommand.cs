namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="VideoFunctionCommand"]'/> 
    public static class VideoFunctionCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            // Always reads mode entry 1. This path sends the enum's int value, like the enum
            // overload below.
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, VideoFunctionMenu.VideoFunctionMode, 1);
            VideoFunctionMode mode = (VideoFunctionMode)unit.GetValue(path);
            return "@SOR," + (int)mode;
        }

        public static string CreateSendCommand(int value)
        {
            return "@SOR," + value;
        }

        /// <summary>
        /// Sends the underlying int of the mode.
        /// </summary>
        public static string CreateSendCommand (VideoFunctionMode mode)
        {
            return string.Join(",", "@SOR", (int)mode);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GOR";
        }
    }
}
