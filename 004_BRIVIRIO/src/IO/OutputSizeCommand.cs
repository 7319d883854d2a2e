/*
 * Builds the @SOS set string and the @GOS get string from a VideoPosition holding horizontal and
 * vertical size. Create reads the value at a path and forwards it with the number.
 */
namespace BRIVIRIO.IO
{
    internal class OutputSizeCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var inputPosition = (VideoPosition)unit.GetValue(path);
            return CreateSetCommand(number, inputPosition);
        }

        public static string CreateSetCommand(VideoPosition inputPosition)
        {
            // With no number, (1280,720) gives "@SOS,1280,720".
            return "@SOS," + inputPosition.Horizontal + "," + inputPosition.Vertical;
        }

        public static string CreateSetCommand(int number, VideoPosition inputPosition)
        {
            // The number comes first: number 1 with (1280,720) gives "@SOS,1,1280,720".
            return string.Join(",", "@SOS", number, inputPosition.Horizontal, inputPosition.Vertical);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GOS";
        }

        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GOS", number);
        }
    }
}
