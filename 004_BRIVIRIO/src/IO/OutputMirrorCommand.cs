/*
 * Turns a Mirror value into the @SWM set string and provides the @GWM get string. Create reads
 * entry 1 of the output-timing menu and then runs the same mapping as CreateSendCommand. Neither
 * method sends a number field.
 */
using System;

namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="OutputMirrorCommand"]'/> 
    public class OutputMirrorCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, OutputTimingMenu.OutputMirror, 1);
            var displayMirror = (Mirror)unit.GetValue(path);
            int num;
            // Off becomes 0 and On becomes 1, so Mirror.On gives "@SWM,1".
            switch (displayMirror)
            {
                case Mirror.Off:
                    num = 0;
                    break;
                case Mirror.On:
                    num = 1;
                    break;
                default:
                    // Any other Mirror value throws ArgumentException, so no command is returned.
                    throw new ArgumentException();
            }
            return "@SWM," + num;
        }

        public static string CreateSendCommand(Mirror mirror)
        {
            int num;
            // Uses the same Off to 0 and On to 1 mapping as Create. A change to one switch needs
            // the same change in the other.
            switch (mirror)
            {
                case Mirror.Off:
                    num = 0;
                    break;
                case Mirror.On:
                    num = 1;
                    break;
                default:
                    throw new ArgumentException();
            }
            return "@SWM," + num;
        }

        public static string CreateGetCommand(ProductModel model) 
        {
            return "@GWM";
        }
    }
}
