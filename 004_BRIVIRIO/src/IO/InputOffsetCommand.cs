/*
 * Builds this setting's command text. Create looks up the unit's value at the path, casts it to
 * int and passes it on with the number.
 */
namespace BRIVIRIO.IO
{
    public static class InputOffsetCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            int value = (int)unit.GetValue(path);

            return CreateSetCommand(number, value);
        }

        public static string CreateSetCommand(int number, int outputConnector)
        {
            return $"@SSO,{number},{outputConnector}";
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GSO";
        }
    }
}
