/*
 * Builds @SOT set strings and @GOT get strings for an output resolution. Most forms send an auto
 * flag, 1 when auto and 0 when not, ahead of the value. The unit-only Create reads an
 * FDXResolution from entry 1 of the output-timing menu. The path-based Create forwards an
 * FDXResolution with the number. CreateMSDSeries reads a Resolution instead.
 */
namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="OutputResolutionCommand"]'/> 
    public static class OutputResolutionCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.OutputResolution, 1);
            var resolution = (FDXResolution)unit.GetValue(path);
            // A resolution with IsAuto true and Value 16 gives "@SOT,1,16".
            int signal = resolution.IsAuto ? 1 : 0;
            return "@SOT," + signal + "," + resolution.Value;
        }

        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var resolution = (FDXResolution)unit.GetValue(path);
            return CreateSendCommand(number, resolution);
        }

        public static string CreateMSDSeries(string path, int number, ProductModelUnit unit)
        {
            // Only the Resolution's Value is passed on. No auto flag is read from it here.
            var resolution = (Resolution)unit.GetValue(path);
            return CreateSendCommand(number, resolution.Value);
        }

        public static string CreateSendCommand(bool auto, int value)
        {
            var signal = auto ? 1 : 0;
            // The bool first argument selects this overload: (true, 16) gives "@SOT,1,16".
            return "@SOT," + signal  + "," + value;
        }

        public static string CreateSendCommand(int number, int value) 
        {
            // Two ints select this overload, which has no auto field: (2, 16) gives "@SOT,2,16".
            return "@SOT," + number + "," + value;
        }

        public static string CreateSendCommand(int number, bool auto, int value)
        {
            var signal = auto ? 1 : 0;
            // Number 2, auto false, value 16 gives "@SOT,2,0,16".
            return string.Join(",", "@SOT", number,signal,value);
        }

        public static string CreateSendCommand(int number, FDXResolution value)
        {
            var signal = value.IsAuto ? 1 : 0;
            // Uses the same layout as the bool overload, with the flag taken from value.IsAuto.
            return string.Join(",", "@SOT", number, signal,value.Value);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GOT";
        }

        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GOT", number);
        }
    }
}
