/*
 * An external command of CEC type carrying a port number, a no-reply processing value and a CEC
 * output collection. Clone enumerates the outputs, which the collection already returns as clones,
 * clones each again and wraps them in a new collection, so original and copy share no output
 * object.
 */
using System.Collections.Generic;

namespace BRIVIRIO.ExternalCommand
{
    public class ControlCEC : ExternalCommand
    {
        public int ProcessingNoReply { get; private set; }
        public CECOutputCollection CECOutputs { get; private set; }

        public ControlCEC(int portNumber, int processingNoReply, CECOutputCollection CECoutputs)
        {
            this.Type = ExternalCommandType.CEC;
            this.PortNumber = portNumber;
            this.ProcessingNoReply = processingNoReply;
            this.CECOutputs = CECoutputs;
        }

        public ControlCEC Clone()
        {
            List<CECOutput> cecOutputs = new List<CECOutput>();
            foreach (CECOutput cecOutput in CECOutputs)
            {
                cecOutputs.Add((CECOutput)cecOutput.Clone());
            }

            return new ControlCEC(
                this.PortNumber,
                this.ProcessingNoReply,
                new CECOutputCollection(cecOutputs));
        }
    }
}
