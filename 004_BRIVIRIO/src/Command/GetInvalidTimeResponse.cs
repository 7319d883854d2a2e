/*
 * Reads one integer from the first parameter of a reply and dispatches it under
 * PRESET_COMMAND/INVALID_TIME at the fixed index 1. A missing or non-numeric value gives
 * PARAMETER_ERROR and nothing is sent. Later parameters are ignored.
 */
namespace BRIVIRIO.Command
{
    public class GetInvalidTimeResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }
        public string CommandFormat => "@GIT";
        public string ProductID => _ProductID;

        public GetInvalidTimeResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            string[] parameters = new string[256];
            StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            if (!int.TryParse(parameters[0], out var opt))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // No range check is made, so any value int.TryParse accepts, negatives included, is
            // dispatched as it is.
            string path = BRIVIRIOAsidePath.CreatePath(ProductID, "PRESET_COMMAND", "INVALID_TIME", 1.ToString());
            Dispatcher.Dispatch(path, opt);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
