/*
 * Builds the @SNS set string and the @GNS get string from a VideoPosition value. Its Horizontal
 * and Vertical fields are sent as the two size fields. Create reads the value at a path and
 * forwards it with the number.
 */
namespace BRIVIRIO.IO
{
    internal class InputSizeCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var inputPosition = (VideoPosition)unit.GetValue(path);
            return CreateSetCommand(number, inputPosition);
        }

        public static string CreateSetCommand(VideoPosition inputPosition)
        {
            // With no number, horizontal 1920 and vertical 1080 give "@SNS,1920,1080".
            return "@SNS," + inputPosition.Horizontal + "," + inputPosition.Vertical;
        }

        public static string CreateSetCommand(int number, VideoPosition inputPosition)
        {
            // Number 1 with the same value gives "@SNS,1,1920,1080".
            return string.Join(",", "@SNS", number, inputPosition.Horizontal, inputPosition.Vertical);
        }

        public static string CreateGetCommand(ProductModel model) => "@GNS";

        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GNS", number);
        }
    }
}
