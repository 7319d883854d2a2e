/*
 * Builds the @SPR set string from a WindowPriorityGroup and provides the @GPR get string. The set
 * text is whatever WindowPriorityGroup.ToString returns, and no number is sent. Create reads the
 * group from entry 1 of the video-function menu.
 */
namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="VideoPriorityCommand"]'/> 
    public static class VideoPriorityCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, VideoFunctionMenu.WindowPriority, 1);
            WindowPriorityGroup windowPriorities = (WindowPriorityGroup)unit.GetValue(path);
            // The group's ToString result is appended directly after the mnemonic and a comma, so
            // its own format decides the remaining fields.
            return "@SPR," + windowPriorities.ToString();
        }

        public static string CreateSendCommand(WindowPriorityGroup windowPriorities)
        {
            // Produces the same text as Create for the same group.
            return string.Join(",", "@SPR", windowPriorities.ToString());
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GPR";
        }
    }
}
