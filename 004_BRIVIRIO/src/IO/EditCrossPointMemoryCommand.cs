/*
 * Builds "@ECM" commands that edit a cross point memory, plus "@GCM" queries. Create reads the
 * CrossPointMemory from the unit at a path and formats it inline, while CreateSetCommand takes it
 * directly. Both put the number first and then the joined memory, so number 2 starts the text with
 * "@ECM,2,".
 */
using BRIVIRIO.IO;
using System.Linq;

namespace BRIVIRIO.IO
{
    public class EditCrossPointMemoryCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var crossPointMemory = (CrossPointMemory)unit.GetValue(path);

            return "@ECM," + number.ToString() + "," + string.Join(",", crossPointMemory);
        }

        public static string CreateSetCommand(int number, CrossPointMemory crossPointMemory)
        {
            var memoryString = string.Join(",", crossPointMemory);

            return string.Join(",",
                "@ECM", number, memoryString);
        }

        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GCM", number);
        }
    }
}
