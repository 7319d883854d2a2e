/*
 * Builds @SLO set strings and @GLO get strings for an int value. The unit-only Create reads entry
 * 1 of the audio menu and sends no number. The path-based Create reads the caller's path and sends
 * the number through the numbered CreateSendCommand.
 */
namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="OutputLipSyncCommand"]'/> 
    public static class OutputLipSyncCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, AudioMenu.OutputLipSync, 1);
            int value = (int)unit.GetValue(path);
            // A stored value of 40 gives "@SLO,40", the same as CreateSendCommand(40).
            return "@SLO," + value;
        }

        public static string Create(string path, int number, ProductModelUnit unit)
        {
            int value = (int)unit.GetValue(path);
            return CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(int value)
        {
            return "@SLO," + value;
        }

        public static string CreateSendCommand(int number, int value)
        {
            // Number 2 with value 40 gives "@SLO,2,40".
            return string.Join(",", "@SLO", number, value);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GLO";
        }
    }
}
