/*
 * Builds @SUM set strings and @GUM get strings for an int aspect value. It offers forms without a
 * number, where Create reads entry 1 of the output-timing menu, and forms with a number.
 */
namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="OutputAspectCommand"]'/> 
    public static class OutputAspectCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.OutputAspect, 1);
            int aspect = (int)unit.GetValue(path);
            // No number field is sent: a stored 1 gives "@SUM,1".
            return "@SUM," + aspect;
        }

        public static string CreateSendCommand(int value)
        {

            return "@SUM," + value;
        }

        public static string CreateSendCommand(int number, int value)
        {
            // The numbered form puts the number first: number 2 with value 1 gives "@SUM,2,1".
            return string.Join(",", "@SUM", number, value);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GUM";
        }

        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GUM", number);
        }
    }
}
