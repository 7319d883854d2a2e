/*
 * Builds this setting's command text. Create reads the unit's value at the path as an int and
 * formats it after the number, and the query is sent either bare or for one number.
 */
namespace BRIVIRIO.IO
{
    public class AudioOutSelectCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(int number, int value)
        {
            return $"@SWO,{number},{value}";
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GWO";
        }

        public static string CreateGetCommand(int number)
        {
            return $"@GWO,{number}";
        }
    }
}
