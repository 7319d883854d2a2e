/*
 * Formats this setting's commands. Create reads the unit's value at the path, casts it to int and
 * formats it after the number.
 */
namespace BRIVIRIO.IO
{
    public static class SamplingFrequencyCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var value = (int)unit.GetValue(path);

            return CreateSetCommand(number, value);
        }

        public static string CreateSetCommand(int number, int outputConnector)
        {
            return $"@SSF,{number},{outputConnector}";
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GSF";
        }
    }
}
