/*
 * Formats mute commands either unit-wide, carrying only a value, or numbered. Both forms can take
 * the value from the unit's settings.
 */
namespace BRIVIRIO.IO
{
    public static class OutputMuteCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, AudioMenu.OutputMute, 1);
            int value = (int)unit.GetValue(path);

            return $"@SAM,{value}";
        }

        public static string Create(string path, int number,ProductModelUnit unit)
        {
            var value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(int value)
        {
            return $"@SAM,{value}";
        }

        public static string CreateSendCommand(int number, int value)
        {
            return $"@SAM,{number},{value}";
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GAM";
        }
    }
}
