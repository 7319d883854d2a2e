/*
 * Builds @STP set strings and @GTP get strings for an int test-pattern value. The unit-only Create
 * reads entry 1 of the output-timing menu and sends no number. The path-based Create adds the
 * number through the numbered CreateSendCommand.
 */
namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="TestPatternCommand"]'/> 
    public static class TestPatternCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.TestPattern, 1);
            int testPattern = (int)unit.GetValue(path);
            // A stored 4 gives "@STP,4", the same as CreateSendCommand(4).
            return "@STP," + testPattern;
        }

        public static string Create(string path, int number, ProductModelUnit unit)
        {
            int testPattern = (int)unit.GetValue(path);
            return CreateSendCommand(number, testPattern);
        }

        public static string CreateSendCommand(int value)
        {
            return "@STP," + value;
        }

        public static string CreateSendCommand(int number, int value)
        {
            // Number 2 with pattern 4 gives "@STP,2,4".
            return string.Join(",", "@STP", number, value);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GTP";
        }

        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GTP", number);
        }
    }
}
