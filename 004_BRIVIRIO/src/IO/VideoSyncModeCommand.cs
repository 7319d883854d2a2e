/*
 * Builds @SIM set strings and the @GIM get string. Create sends one number and value pair read
 * from a path. CreateSendCommand takes any number of values but requires an even count.
 */
using System;
using System.Linq;

namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="VideoSyncModeCommand"]'/> 
    public class VideoSyncModeCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            int num = (int)unit.GetValue(path);

            return string.Join(",", "@SIM", number, num);
        }

        public static string CreateSendCommand(params object[] values)
        {
            // An odd count throws ArgumentException. An empty array passes and yields "@SIM,".
            if (values.Count() % 2 != 0) throw new ArgumentException();
            string joinedparameters = string.Join(",", values);
            // For example, (1,0,2,1) gives "@SIM,1,0,2,1".
            return string.Join(",", "@SIM", joinedparameters);
        }

        public static string CreateGetCommand()
        {
            return "@GIM";
        }
    }
}
