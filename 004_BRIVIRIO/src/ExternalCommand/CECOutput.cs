/*
 * Holds an output number, a control command value and a control command type for one CEC output;
 * Output can be set only through the constructor, and Clone builds a new instance carrying all
 * three values.
 */
using System;

namespace BRIVIRIO.ExternalCommand
{
    public class CECOutput : ICloneable
    {
        public int Output { get; private set; }
        public int ControlCommand { get; set; }
        public ControlCommandType Type { get; set; }

        /// <summary>
        /// Type is not a constructor argument; Clone copies it separately.
        /// </summary>
        public CECOutput(int output, int controlCommand)
        {
            this.Output = output;
            this.ControlCommand = controlCommand;
        }

        public object Clone()
        {
            return new CECOutput(this.Output, this.ControlCommand) { Type = this.Type };
        }
    }
}
