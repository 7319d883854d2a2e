/*
 * Builds the comma-separated @SAW set string and the @GAW get string. Create reads the int stored
 * at a path and passes it, with the number, to CreateSendCommand.
 */
namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="AudioStableWaitCommand"]'/> 
    public static class AudioStableWaitCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            int value = (int)unit.GetValue(path);
            return  CreateSendCommand(number,value);
        }

        public static string CreateSendCommand(int number,int value) 
        {
            // Fields go mnemonic, number, value: number 2 with value 500 gives "@SAW,2,500".
            return string.Join(",", "@SAW", number, value);
        }
        public static string CreateGetCommand(ProductModel model)
        {
            return "@GAW";
        }
    }
}
