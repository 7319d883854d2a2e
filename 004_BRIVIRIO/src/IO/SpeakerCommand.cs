/*
 * Builds the @SSP set text and @GSP get text for the speaker setting, either bare or with a number
 * placed before the value.
 */
using System.Linq;

namespace BRIVIRIO.IO
{
    public static class SpeakerCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            // Reads the EDIDMenu.Speaker path with index 1. The stored value must be a boxed int,
            // or the unboxing cast throws.
            string path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, EDIDMenu.Speaker, 1);

            int value = (int)unit.GetValue(path);

            return "@SSP," + value.ToString();
        }

        public static string Create(string path, int number, ProductModelUnit unit)
        {
            int value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(int value)
        {
            return "@SSP," + value.ToString();
        }

        public static string CreateSendCommand(int number, int value)
        {
            // For number 1 and value 3 this yields "@SSP,1,3".
            return string.Join(",", "@SSP", number, value);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GSP";
        }
    }
}
