/*
 * Handles the @GWO reply for the FDX models. Each parsed value from 1 to 4 is spread over a group
 * of four OUTPUT_AUDIO_SETTINGS/AUDIO_OUT_SELECT parameters. The reply value goes in the first
 * slot and -2 goes in the other three. Response picks the series method from the model fixed at
 * construction and throws ArgumentException for any other model.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetAudioOutSelectResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat => "@GWO";
        public string ProductID => _ProductID;

        public GetAudioOutSelectResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            switch (Model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    result = ResponseInFDX2Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] values = new string[256];
            // An empty reply gives num 0, so nothing is dispatched and Success is still returned.
            var num = StringFormat.ConvertCommandToParameters(brivirioCommand, ref values);
            for (var i = 1; i <= num; ++i)
            {
                int value;
                // Groups are written as each value is checked, so a bad value at position k fails
                // after the groups for positions 1 to k-1 were already dispatched.
                if (!int.TryParse(values[i - 1], out value))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (value < 1 || 4 < value)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // Value i owns parameters (i-1)*4+1 through i*4; for example i = 2 with value 3
                // sends 3 to parameter 5 and -2 to parameters 6, 7 and 8.
                for (int j = 1; j <= 4; ++j)
                {
                    var paramNumber = (i - 1) * 4 + j;
                    var apiDataPath = BRIVIRIOAsidePath.CreatePath(ProductID, "OUTPUT_AUDIO_SETTINGS", "AUDIO_OUT_SELECT", $"{ paramNumber }");
                    // Only the first slot of each group gets the reply value; the other three
                    // always get -2, the same value other handlers in this set let through their
                    // range checks.
                    if (j == 1)
                    {
                        var data = new APIData(apiDataPath, value);
                        Dispatcher.Dispatch(data);
                    }
                    else
                    {
                        var data = new APIData(apiDataPath, -2);
                        Dispatcher.Dispatch(data);
                    }
                }
            }
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
