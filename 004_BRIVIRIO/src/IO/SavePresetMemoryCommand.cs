/*
 * Builds the "@SPM" command that saves a preset memory, appending a name field only when a name is
 * given.
 */
namespace BRIVIRIO.IO
{
    public static class SavePresetMemoryCommand
    {

        public static string CreateExecutionCommand(ProductModel model, int number, string name = "")
        {
            var cmd = "@SPM," + number.ToString();

            // Null and empty names are both left off: number 3 gives "@SPM,3", and with name "A"
            // it gives "@SPM,3,A".
            if (!string.IsNullOrEmpty(name))
            {
                cmd += "," + name;
            }

            return cmd;
        }
    }
}
