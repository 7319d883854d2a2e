/*
 * Builds the @SOP set string and the @GOP get string for a VideoPosition. Create reads the
 * position stored at a path and passes it, with the number, to the numbered CreateSetCommand.
 */
namespace BRIVIRIO.IO
{
    internal class OutputPositionCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var inputPosition = (VideoPosition)unit.GetValue(path);
            return CreateSetCommand(number, inputPosition);
        }

        public static string CreateSetCommand(VideoPosition inputPosition)
        {
            // With no number, horizontal 10 and vertical 20 give "@SOP,10,20".
            return "@SOP," + inputPosition.Horizontal + "," + inputPosition.Vertical;
        }

        public static string CreateSetCommand(int number, VideoPosition inputPosition)
        {
            // The number comes first: number 1 with the same position gives "@SOP,1,10,20".
            return string.Join(",", "@SOP", number, inputPosition.Horizontal, inputPosition.Vertical);
        }

        public static string CreateGetCommand(ProductModel model) => "@GOP";

        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GOP", number);
        }
    }
}
