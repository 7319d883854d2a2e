/*
 * Builds the @SNP set string and the @GNP get string for a VideoPosition. Create reads the
 * position stored at a path and passes it, with the number, to the numbered CreateSetCommand.
 */
namespace BRIVIRIO.IO
{
    internal class InputPositionCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var inputPosition = (VideoPosition)unit.GetValue(path);
            return CreateSetCommand(number, inputPosition);
        }

        public static string CreateSetCommand(VideoPosition inputPosition)
        {
            // With no number, horizontal 100 and vertical 50 give "@SNP,100,50".
            return "@SNP," + inputPosition.Horizontal + "," + inputPosition.Vertical;
        }

        public static string CreateSetCommand(int number, VideoPosition inputPosition)
        {
            // The number comes first: number 1 with the same position gives "@SNP,1,100,50".
            return string.Join(",", "@SNP", number, inputPosition.Horizontal, inputPosition.Vertical);
        }

        public static string CreateGetCommand(ProductModel model) => "@GNP";

        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GNP", number);
        }
    }
}
