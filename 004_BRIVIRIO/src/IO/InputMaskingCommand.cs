/*
 * Builds the @SNM set string and the @GNM get string for a VideoMasking value. Create reads the
 * value stored at a path and passes it, with the number, to the numbered CreateSetCommand.
 */
namespace BRIVIRIO.IO
{
    internal class InputMaskingCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var inputMasking = (VideoMasking)unit.GetValue(path);
            return CreateSetCommand(number, inputMasking);
        }

        public static string CreateSetCommand(VideoMasking inputMasking)
        {
            // Without a number, masking (10,20,0,5) gives "@SNM,10,20,0,5".
            return string.Join(",", "@SNM", inputMasking.Left, inputMasking.Right, inputMasking.Top, inputMasking.Bottom);
        }

        public static string CreateSetCommand(int number, VideoMasking inputMasking)
        {
            // Edges go left, right, top, bottom after the number: number 1 with (10,20,0,5) gives
            // "@SNM,1,10,20,0,5".
            return string.Join(",", "@SNM", number, inputMasking.Left, inputMasking.Right, inputMasking.Top, inputMasking.Bottom);
        }

        public static string CreateGetCommand(ProductModel model) => "@GNM";

        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GNM", number);
        }
    }
}
