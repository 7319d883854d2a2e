/*
 * Reads a target number and a toggle value from the first two parameters of a reply. The toggle
 * value is dispatched under a PRESET COMMAND/TOGGLE path indexed by the target number.
 */
namespace BRIVIRIO.Command
{
    public class GetToggleResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }
        public string CommandFormat => "@GTG";
        public string ProductID => _ProductID;

        public GetToggleResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            string[] parameters = new string[256];
            StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // Both parameters are checked; a missing or non-numeric value returns
            // PARAMETER_ERROR.
            if (!int.TryParse(parameters[0], out var opt))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            if (!int.TryParse(parameters[1], out var toggle))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // Neither value is range-checked, and parameters after the second are ignored. For
            // input 3,1 the value 1 is sent to index 3. Nothing is dispatched when either parse
            // fails.
            string path = BRIVIRIOAsidePath.CreatePath(ProductID, "PRESET COMMAND", "TOGGLE", opt.ToString());
            Dispatcher.Dispatch(path, toggle);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
