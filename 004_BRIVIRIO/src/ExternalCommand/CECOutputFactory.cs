/*
 * Creates a CECOutput for an output number, using as its control command the Value of the pair
 * GetControlCommand returns, which is 0.
 */
using BRIVIRIOFlux;
using System.Collections.Generic;

namespace BRIVIRIO.ExternalCommand
{
    public static class CECOutputFactory
    {
        public static CECOutput Create(int output, ChannelType type)
        {
            return new CECOutput(output, GetControlCommand().Value);
        }

        private static KeyValuePair<string, int> GetControlCommand()
        {
            return new KeyValuePair<string, int>("", 0);
        }
    }
}
