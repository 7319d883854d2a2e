/*
 * Turns a Rotate value into the @SWR set string and provides the @GWR get string. Create reads
 * entry 1 of the output-timing menu and applies the same four-way mapping as CreateSendCommand. No
 * number field is sent.
 */
using System;

namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="OutputRotateCommand"]'/> 
    public class OutputRotateCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.OutputRotate, 1);
            var rotate = (Rotate)unit.GetValue(path);
            System.Console.WriteLine($"OutputRotationPath!!:{path}");
            System.Console.WriteLine($"OutputRotation!!:{rotate.ToString()}");
            int num;
            // The four quarter turns map to 0 through 3: Deg0 is 0, Deg90 is 1, Deg180 is 2 and
            // Deg270 is 3. For example, Deg180 gives "@SWR,2".
            switch (rotate)
            {
                case Rotate.Deg0:
                    num = 0; break;
                case Rotate.Deg90:
                    num = 1; break;
                case Rotate.Deg180:
                    num = 2; break;
                case Rotate.Deg270:
                    num = 3; break;
                default:
                    // Any value outside the four cases throws ArgumentException, and nothing is
                    // returned.
                    throw new ArgumentException();
            }
            return "@SWR," + num;
        }

        public static string CreateSendCommand(Rotate rotate)
        {
            int num;
            // Must stay in step with the switch in Create, because both produce the same wire
            // number for each Rotate value.
            switch (rotate)
            {
                case Rotate.Deg0:
                    num = 0; break;
                case Rotate.Deg90:
                    num = 1; break;
                case Rotate.Deg180:
                    num = 2; break;
                case Rotate.Deg270:
                    num = 3; break;
                default:
                    throw new ArgumentException();
            }
            return "@SWR," + num;
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GWR";
        }
    }
}
