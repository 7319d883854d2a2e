/*
 * Builds the @SSU set string and the @GSU get string for an int value. Create reads the value at a
 * path and passes it, with the number, to CreateSetCommand.
 */
namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="SetupLevelCommand"]'/> 
    public static class SetupLevelCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            int value = (int)unit.GetValue(path);
            return CreateSetCommand(number, value);
        }

        public static string CreateSetCommand(int number, int setupLevel) 
        {
            // Number 1 with value 3 gives "@SSU,1,3".
            return string.Join(",", "@SSU", number, setupLevel);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GSU";
        }
    }
}
