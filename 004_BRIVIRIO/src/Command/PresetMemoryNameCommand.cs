/*
 * Builds the preset-name request, for example @GPN,5 for slot 5.
 */
using System;

namespace BRIVIRIO.Command
{
    public class PresetMemoryNameCommand
    {
        public static String CreateGetCommand(ProductModel model, int number)
        {
            return "@GPN," + number.ToString();
        }
    }
}
