/*
 * Each pair is sent to the dispatcher as soon as it parses, and handling stops at the first pair
 * that fails. StringFormat fills a 256-slot buffer and returns the parameter count, which sets how
 * many pairs are read.
 */
namespace BRIVIRIO.Command
{
    /// <summary>
    /// Reads number/mode pairs and publishes each mode to the START_UP index given by its number.
    /// </summary>
    public class GetStartupResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }
        public string CommandFormat => "@GUP";
        public string ProductID => _ProductID;

        public GetStartupResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            string[] parameters = new string[256];
            var parameterCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // The inclusive bound on parameterCount / 2 covers every pair, including the final
            // pair.
            for (var index = 1; index <= parameterCount / 2; index++)
            {
                // Pair k takes slots 2k and 2k+1. For input 1,0,2,1, mode 0 goes to START_UP/1 and
                // mode 1 goes to START_UP/2. With five parameters the fifth is ignored.
                var secondParameterIndex = index - 1;
                if (!int.TryParse(parameters[secondParameterIndex * 2], out var no) || !int.TryParse(parameters[secondParameterIndex * 2 + 1], out var mode))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Earlier pairs have already been dispatched when a later pair returns
                // PARAMETER_ERROR. Neither number nor mode is range-checked.
                string path = BRIVIRIOAsidePath.CreatePath(ProductID, "PRESET_COMMAND", "START_UP", no.ToString());
                Dispatcher.Dispatch(path, mode);
            }

            // With zero parameters nothing is dispatched and the result is still Success.
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
