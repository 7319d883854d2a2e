/*
 * Builds the default "COMMAND EDIT" store node for a model, tied to the given dispatcher, with 32
 * children named "1" to "32", each wrapping a default communication command from
 * ControlCommunicationCommandFactory.
 */
using BRIVIRIOFlux;

namespace BRIVIRIO.ExternalCommand
{
    public static class ExternalCommandFactory
    {
        public static ExternalCommand Create(ProductModel model, string command)
        {
            return null;
        }

        public static StoreNode CreateDefault(ProductModel model, Dispatcher dispatcher)
        {
            StoreNode commandEdit = new StoreNode("COMMAND EDIT", dispatcher);
            for (int number = 1; number <= 32; number++)
            {
                StoreNode httpCommand = ControlCommunicationCommandFactory.CreateDefault(model, number);
                commandEdit.Nodes.Add(httpCommand);
            }
            return commandEdit;
        }
    }
}
