/*
 * Turns a TestTone value into the @SAT set string and provides the @GAT get string. The set string
 * has two numeric fields, tone first and speaker second, and no number field. Create reads the
 * value from entry 1 of the audio menu and then runs the same two enum-to-number mappings as
 * CreateSendCommand. A change to either mapping must be made in both methods.
 */
using System;

namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="TestToneCommand"]'/> 
    public static class TestToneCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, AudioMenu.TestTone, 1);
            TestTone testTone = (TestTone)unit.GetValue(path);
            // The -1 only initialises the variable. Every case either assigns 0, 1 or 2, or
            // throws.
            int tone = -1;
            switch (testTone.Tone)
            {
                // Off is 0, Tone1KHz is 1 and Tone400Hz is 2.
                case Tone.Off: tone = 0;break;
                case Tone.Tone1KHz: tone = 1;break;
                case Tone.Tone400Hz: tone = 2;break;
                // An unmapped Tone throws ArgumentException before any text is built.
                default: throw new ArgumentException();
            }
            string command = "@SAT," + tone;
            int speaker = -1;
            // The speaker cases map in order to 0 through 11. ALL is 0, FRONT_L_R is 1, and so on
            // up to REAR_RIGHT_ENTER at 11.
            switch (testTone.Speaker)
            {
                case Speaker.ALL: speaker = 0; break;
                case Speaker.FRONT_L_R: speaker = 1; break;
                case Speaker.REAR_L_R: speaker = 2; break;
                case Speaker.REAR_L_R_CENTER: speaker = 3; break;
                case Speaker.FRONT_LEFT: speaker = 4; break;
                case Speaker.FRONT_RIGHT: speaker = 5; break;
                case Speaker.LOW_FREQUENCY_EFFECT: speaker = 6; break;
                case Speaker.FRONT_CENTER: speaker = 7; break;
                case Speaker.REAR_LEFT: speaker = 8; break;
                case Speaker.REAR_RIGHT: speaker = 9; break;
                case Speaker.REAR_LEFT_CENTER: speaker = 10; break;
                case Speaker.REAR_RIGHT_ENTER: speaker = 11; break;
                // An unmapped Speaker throws ArgumentException, so a partial "@SAT,tone" string is
                // never returned.
                default: throw new ArgumentException();
            }
            // Tone1KHz with FRONT_LEFT gives "@SAT,1,4".
            command += "," + speaker;
            return  command;
        }

        public static string CreateSendCommand(TestTone testTone)
        {
            // Uses the same mappings as Create: Tone400Hz with ALL gives "@SAT,2,0".
            int tone = -1;
            switch (testTone.Tone)
            {
                case Tone.Off: tone = 0; break;
                case Tone.Tone1KHz: tone = 1; break;
                case Tone.Tone400Hz: tone = 2; break;
                default: throw new ArgumentException();
            }
            string command = "@SAT," + tone;
            int speaker = -1;
            switch (testTone.Speaker)
            {
                case Speaker.ALL: speaker = 0; break;
                case Speaker.FRONT_L_R: speaker = 1; break;
                case Speaker.REAR_L_R: speaker = 2; break;
                case Speaker.REAR_L_R_CENTER: speaker = 3; break;
                case Speaker.FRONT_LEFT: speaker = 4; break;
                case Speaker.FRONT_RIGHT: speaker = 5; break;
                case Speaker.LOW_FREQUENCY_EFFECT: speaker = 6; break;
                case Speaker.FRONT_CENTER: speaker = 7; break;
                case Speaker.REAR_LEFT: speaker = 8; break;
                case Speaker.REAR_RIGHT: speaker = 9; break;
                case Speaker.REAR_LEFT_CENTER: speaker = 10; break;
                case Speaker.REAR_RIGHT_ENTER: speaker = 11; break;
                default: throw new ArgumentException();
            }
            command += "," + speaker;
            return command;
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return  "@GAT";
        }

    }
}
