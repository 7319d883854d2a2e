/*
 * Handles an external-command edit reply. The first parameter gives the command number, and the
 * whole string is parsed into an ExternalCommand for the stored model. The result is dispatched
 * under PRESET_COMMAND/COMMAND_EDIT/<number>.
 */
namespace BRIVIRIO.Command
{
    public class GetExternalCommandEditResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }
        public string CommandFormat => "@GED";
        public string ProductID => _ProductID;

        public GetExternalCommandEditResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            string[] parameters = new string[256];
            StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // Nothing here is caught. A missing, non-numeric or overflowing first parameter makes
            // int.Parse throw to the caller, and so does a failed parse or cast, so this method
            // never returns PARAMETER_ERROR.
            var no = int.Parse(parameters[0]);
            var exCmd = (BRIVIRIO.ExternalCommand.ExternalCommand)IO.ExternalCommandEditCommand.Parse(Model, brivirioCommand);

            string path = BRIVIRIOAsidePath.CreatePath(ProductID, "PRESET_COMMAND", "COMMAND_EDIT", no.ToString());
            Dispatcher.Dispatch(path, exCmd);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
