/*
 * Handles a reply-command edit. The first parameter gives the command number, and the string is
 * parsed into a ReceiveCommand. The result is dispatched under
 * PRESET_COMMAND/RECV_COMMAND_EDIT/<number>.
 */
namespace BRIVIRIO.Command
{
    public class GetReplyCommandResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }
        public string CommandFormat => "@GIT";
        public string ProductID => _ProductID;

        public GetReplyCommandResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            // Every model takes this one path, because no model switch is made here.
            return ResponseInMSD62Series(brivirioCommand);
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // int.Parse and the cast below are not guarded. A missing or non-numeric number or a
            // failed parse throws to the caller instead of returning PARAMETER_ERROR.
            var no = int.Parse(parameters[0]);
            // This parser gets only the command string, not the stored model.
            var recCmd = (BRIVIRIO.ExternalCommand.ReceiveCommand)IO.ReplyCommandEditCommand.Parse(brivirioCommand);

            string path = BRIVIRIOAsidePath.CreatePath(ProductID, "PRESET_COMMAND", "RECV_COMMAND_EDIT", no.ToString());
            Dispatcher.Dispatch(path, recCmd);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
