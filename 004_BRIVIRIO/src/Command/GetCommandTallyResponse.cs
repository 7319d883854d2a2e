/*
 * Applies tally settings from a reply made of number/value pairs. Each value is sent to the
 * dispatcher under a PRESET_COMMAND path keyed by its number. StringFormat fills a 256-slot buffer
 * and returns how many parameters it found, and that count sets how many pairs are read.
 */
namespace BRIVIRIO.Command
{
    public class GetCommandTallyResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }
        public string CommandFormat => "@GTL";
        public string ProductID => _ProductID;

        public GetCommandTallyResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            string[] parameters = new string[256];
            var parameterLength = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // The loop bound is parameterLength / 2, inclusive, so every pair is read. For
            // example, 6 parameters give pairs 0, 1 and 2.
            for(int i = 1; i <= parameterLength / 2; i++)
            {
                // Pair k starts at slot 2k: the even slot holds the target number and the odd slot
                // holds its tally value. For input 3,1,5,0 this sends 1 to index 3 and 0 to index
                // 5.
                var secondParameterIndex = i - 1;
                // A missing or non-numeric value returns PARAMETER_ERROR.
                if (!int.TryParse(parameters[secondParameterIndex * 2], out var no) || !int.TryParse(parameters[secondParameterIndex * 2 + 1], out var tally))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                string path = BRIVIRIOAsidePath.CreatePath(ProductID, "PRESET_COMMAND", "COMMAND TALLY", no.ToString());
                // Pairs are dispatched as they are read, so earlier pairs have already been sent
                // when a later pair returns PARAMETER_ERROR. An odd trailing parameter is never
                // read.
                Dispatcher.Dispatch(path, tally);
            }

            // With zero parameters the loop is skipped and the result is still Success.
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }        
    }
}
