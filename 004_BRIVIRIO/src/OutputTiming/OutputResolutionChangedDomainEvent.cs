/*
 * Holds a private Dispatcher property and an empty private Callback method.
 */
using BRIVIRIOFlux;

namespace BRIVIRIO.OutputTiming
{
    public class OutputResolutionChangedDomainEvent
    {
        private Dispatcher Dispatcher { get; set; }

        private void Callback()
        {
        }

    }
}
