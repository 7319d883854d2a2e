/*
 * Builds @SWV set strings and @GWV get strings from a WindowInvisible value or an int. Create
 * reads entry 1 of the video-function menu and sends the value with no number. The numbered set
 * overloads and the numbered get overload put the number first.
 */
namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="WindowInvisibleCommand"]'/> 
    public static class WindowInvisibleCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, VideoFunctionMenu.WindowInvisible, 1);
            WindowInvisible windowInvisible = (WindowInvisible)unit.GetValue(path);
            // Like the overloads below, this casts the enum to int.
            return "@SWV," + (int)windowInvisible;
        }

        public static string CreateSendCommand(int number, int value)
        {
            // Number 2 with value 0 gives "@SWV,2,0".
            return string.Join(",", "@SWV", number, value);
        }

        public static string CreateSendCommand(int number, WindowInvisible windowInvisible)
        {
            // Produces the same text as the int overload when given (int)windowInvisible.
            return string.Join(",", "@SWV", number, (int)windowInvisible);
        }

        public static string CreateGetCommand()
        {
            return "@GWV";
        }

        public static string CreateGetCommand(int number)
        {
            // Number 2 gives "@GWV,2", while the parameterless form sends "@GWV" alone.
            return string.Join(",", "@GWV", number);
        }
    }
}
