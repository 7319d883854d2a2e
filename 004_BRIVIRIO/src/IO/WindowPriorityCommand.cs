/*
 * Builds the numbered @SWP set string and the @GWP get string for a WindowPriorityGroup. Create
 * reads the group at a path and passes it, with the number, to CreateSendCommand.
 */
namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="WindowPriorityCommand"]'/> 
    public static class WindowPriorityCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            WindowPriorityGroup windowPriorities = (WindowPriorityGroup)unit.GetValue(path);
            return CreateSendCommand(number, windowPriorities); ;
        }

        public static string CreateSendCommand(int number, WindowPriorityGroup windowPriorities)
        {
            // The group's ToValueText result supplies every field after the number.
            return string.Join(",", "@SWP", number, windowPriorities.ToValueText());
        }

        public static string CreateGetCommand(int number)
        {
            // Number 1 gives "@GWP,1".
            return string.Join(",", "@GWP", number);
        }
    }
}
