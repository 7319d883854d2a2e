/*
 * Builds the @SOM set string and the @GOM get string for a VideoMasking value. Create reads the
 * masking stored at a path and passes it, with the number, to the numbered CreateSetCommand.
 */
namespace BRIVIRIO.IO
{
    internal class OutputMaskingCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var inputMasking = (VideoMasking)unit.GetValue(path);
            return CreateSetCommand(number, inputMasking);
        }

        public static string CreateSetCommand(VideoMasking inputMasking)
        {
            // With no number, masking (0,0,8,8) gives "@SOM,0,0,8,8".
            return string.Join(",", "@SOM", inputMasking.Left, inputMasking.Right, inputMasking.Top, inputMasking.Bottom);
        }

        public static string CreateSetCommand(int number, VideoMasking inputMasking)
        {
            // Edges go left, right, top, bottom after the number: number 1 with (0,0,8,8) gives
            // "@SOM,1,0,0,8,8".
            return string.Join(",", "@SOM", number, inputMasking.Left, inputMasking.Right, inputMasking.Top, inputMasking.Bottom);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GOM";
        }

        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GOM", number);
        }
    }
}
