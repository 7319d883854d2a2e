/*
 * Turns a device reply to the @GAS command into audio input selections for one product. Response
 * checks the model captured at construction and sends the listed MSD models to
 * ResponseInMSD62Series. That method parses each reply value, range-checks it and dispatches it
 * under AUDIO/AUDIO_INPUT_SELECT with a 1-based index. Other models throw ArgumentException.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetAudioInputSelectResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat => "@GAS";
        public string ProductID => _ProductID;

        public GetAudioInputSelectResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            // Model is set once in the constructor, so one instance always takes the same branch;
            // a model added here needs a matching series method.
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
            // num is the count of parameters found; an empty reply gives 0, so the loop is skipped
            // and Success is returned with nothing dispatched.
            var num = StringFormat.ConvertCommandToParameters(brivirioCommand, ref values);
            for (var i = 1; i <= num; ++i)
            {
                int value;
                // A bad value at position k returns PARAMETER_ERROR after positions 1 to k-1 were
                // already dispatched.
                if (!int.TryParse(values[i - 1], out value))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // Only 0, 1 and 2 pass; for example -1 or 3 stops the loop with PARAMETER_ERROR.
                if (value < 0 || 2 < value)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // i is 1-based, so values[0] is stored as AUDIO_INPUT_SELECT/1.
                var apiDataPath = BRIVIRIOAsidePath.CreatePath(ProductID, "AUDIO", "AUDIO_INPUT_SELECT", $"{ i }");
                Dispatcher.Dispatch(apiDataPath, value);
            }
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
