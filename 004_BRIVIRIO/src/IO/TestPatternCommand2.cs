/*
 * Builds @STP set strings and @GTP get strings from a TestPattern value that carries a pattern and
 * a scroll setting. It uses the same mnemonics as TestPatternCommand but sends one more field. The
 * path-based Create forwards the value with the number.
 */
namespace BRIVIRIO.IO
{
    public static class TestPatternCommand2
    {
        public static string Create(ProductModelUnit unit, int number)
        {
            // The path uses entry 1, and the number parameter does not appear in the output.
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.TestPattern, 1);
            TestPattern testPattern = (TestPattern)unit.GetValue(path);
            // Fields go pattern then scroll, with no number: pattern 4 and scroll 1 give
            // "@STP,4,1".
            return "@STP," + testPattern.Pattern + "," + testPattern.Scroll;
        }

        public static string Create(string path, int number, ProductModelUnit unit)
        {
            TestPattern testPattern = (TestPattern)unit.GetValue(path);
            return CreateSendCommand(number, testPattern);
        }

        public static string CreateSendCommand(int number, TestPattern testPattern)
        {
            // Number 2 with pattern 4 and scroll 1 gives "@STP,2,4,1".
            return string.Join(",", "@STP", number, testPattern.Pattern, testPattern.Scroll);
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
