/*
 * Builds @SGM set strings and @GGM get strings for gamma. Create sends one number and value pair.
 * CreateSendCommand accepts any number of values but requires an even count, so they can form
 * pairs.
 */
using System;
using System.Linq;

namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="OutputGammaCommand"]'/> 
    public class OutputGammaCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            var gamma = (int)unit.GetValue(path);
            return string.Join(",", "@SGM", number, gamma);
        }

        public static string CreateSendCommand(params object[] values) 
        {
            // An odd count, such as three values, throws ArgumentException. A null array makes
            // Count throw. An empty array passes this check.
            if (values.Count() % 2 != 0) throw new ArgumentException();
            string joinedparameters = string.Join(",", values);
            // The values are joined first, then prefixed: (1,5,2,7) gives "@SGM,1,5,2,7", and an
            // empty array gives "@SGM,".
            return string.Join(",", "@SGM", joinedparameters);
        }

        public static string CreateGetCommand()
        {
            return "@GGM";
        }

        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GGM", number);
        }
    }
}
