/*
 * Formats output-level commands either unit-wide, carrying only a value, or numbered. Both forms
 * can take the value from the unit's settings.
 */
namespace BRIVIRIO.IO
{
    public static class OutputLevelCommand 
    {
        public static string Create(ProductModelUnit unit)
        {
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, AudioMenu.OutputLevel, 1);
            int value = (int)unit.GetValue(path);

            return $"@SSL,{value}";
        }

        public static string CreateSetCommand(int outputLevel)
        {
            return $"@SSL,{outputLevel}";
        }

        public static string Create(string path,int number, ProductModelUnit unit)
        {
            var value = (int)unit.GetValue(path);

            return CreateSetCommand(number, value);
        }

        public static string CreateSetCommand(int number, int outputConnector)
        {
            return $"@SSL,{number},{outputConnector}";
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GSL";
        }
    }
}
