/*
 * Creates the default communication command for a model, with an output port collection built from
 * port number 0 and every numeric setting at 0, and wraps it in a StoreNode named by its number.
 */
using BRIVIRIOFlux;

namespace BRIVIRIO.ExternalCommand
{
    public static class ControlCommunicationCommandFactory
    {
        public static StoreNode CreateDefault(ProductModel model, int number)
        {
            ControlCommunicationCommand command = new ControlCommunicationCommand(
                GetOutputPort(model),
                timeout: 0,
                retry: 0,
                interval: 0,
                retryover: 0,
                commandSize: 0,
                command: string.Empty,
                receiveCommand: null,
                displayFlag: 0,
                delimiter: 0
            );
            // The node name is the number as text, so number 7 gives "7".
            return new StoreNode(number.ToString(), command);
        }

        private static OutputPortCollection GetOutputPort(ProductModel model)
        {
            OutputPortCollectionFactory factory = new OutputPortCollectionFactory(model);
            return factory.CreateDefaultInstance();
        }
    }
}
