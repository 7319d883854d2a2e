/*
 * Reads flash time values from a reply and dispatches each one under PRESET_COMMAND/FLASH_TIME,
 * using the parameter's 1-based position as the index. Parameters come from
 * BRIVIRIOCommandResponseHelper.GetParameters, and each value passes through IfCanGetValue before
 * it is sent. An ArgumentException raised in the loop gives PARAMETER_ERROR, and other exceptions
 * reach the caller.
 */
using System;
using System.Linq;

namespace BRIVIRIO.Command
{
    public class GetFlashTimeResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }
        public string CommandFormat => "@GTF";
        public string ProductID => _ProductID;

        public GetFlashTimeResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            try
            {
                var parameters = BRIVIRIOCommandResponseHelper.GetParameters(brivirioCommand);
                // GetParameters returns 256 slots, so only the filled ones are counted and every
                // parameter is published. For example, with 4 parameters, indices 1 to 4 are dispatched.
                for (int i = 1; i <= parameters.Count(p => p != null); i++)
                {
                    var parameterIndex = i - 1;
                    // IfCanGetValue is called with 1 and 1000. Times are dispatched one at a time,
                    // so any sent before a failing parameter stay sent when PARAMETER_ERROR
                    // returns.
                    var time = BRIVIRIOCommandResponseHelper.IfCanGetValue(parameters[parameterIndex], 1, 1000);
                    // The path uses i, which is 1-based, while parameterIndex reads the 0-based
                    // slot. The first value goes to FLASH_TIME/1.
                    string path = BRIVIRIOAsidePath.CreatePath(ProductID, "PRESET_COMMAND", "FLASH_TIME", i.ToString());
                    Dispatcher.Dispatch(path, time);
                }              
            }
            catch (ArgumentException)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
