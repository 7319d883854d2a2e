/*
 * Turns a device reply to the @GSO command into input offsets for one product. Response checks the
 * model fixed at construction and sends the listed MSD models to ResponseInMSD62Series. That
 * method parses each value, requires it to lie between -60 and 0, and dispatches it under
 * AUDIO/INPUT_OFFSET with a 1-based index. Other models throw ArgumentException.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetInputOffsetResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat => "@GSO";
        public string ProductID => _ProductID;

        public GetInputOffsetResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            // The same instance always takes the same branch, because Model does not change after
            // construction.
            switch (Model)
            {
                case ProductModel.MSD_62S:
                case ProductModel.MSD_64S:
                case ProductModel.MSD_64TX:
                case ProductModel.MSD_65R:
                case ProductModel.MSD_65T:
                    result = ResponseInMSD62Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] values = new string[256];
            // An empty reply gives num 0 and returns Success without dispatching anything.
            var num = StringFormat.ConvertCommandToParameters(brivirioCommand, ref values);
            for (var i = 1; i <= num; ++i)
            {
                int value;
                // Values before a failing one have already been dispatched when PARAMETER_ERROR is
                // returned.
                if (!int.TryParse(values[i - 1], out value))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // The range is -60 to 0 inclusive: -60 and 0 pass, while -61 and 1 fail.
                if (value < -60 || 0 < value)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // values[0] becomes INPUT_OFFSET/1, values[1] INPUT_OFFSET/2, and so on.
                var apiDataPath = BRIVIRIOAsidePath.CreatePath(ProductID, "AUDIO", "INPUT_OFFSET", $"{ i }");
                Dispatcher.Dispatch(apiDataPath, value);
            }
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
