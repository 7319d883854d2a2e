/*
 * Builds the "@RPM,number" command that loads a preset memory; number 5 gives "@RPM,5".
 */
namespace BRIVIRIO.IO
{
    public static class LoadPresetMemoryCommand
    {

        public static string CreateExecutionCommand(ProductModel model, int number)
        {
            return "@RPM,"+ number.ToString();

        }
    }
}
