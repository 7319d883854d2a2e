/*
 * Validates and dispatches video switching effect values for MSD62-family models only, one value
 * per parameter. Response checks the model stored at construction and throws for any other model.
 * ResponseInMSD62Series parses each parameter, checks it against 0 to 6 or -2, and sends it under
 * OUTPUT_SETTINGS/VIDEO_SWITCHING at the parameter's 1-based position.
 */
using System;

namespace BRIVIRIO.Command
{
    public class GetVideoSwitchingEffect2Response : IResponse
    {
        public ProductModel Model { get; private set; }

        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }
        public string CommandFormat => "@GFF";
        public string ProductID => _ProductID;

        public GetVideoSwitchingEffect2Response(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            // Stays null only on the default branch, which throws, so a returned result is never
            // null.
            ReceivedBRIVIRIOCommandResult result = null;
            switch (Model)
            {
                case ProductModel.MSD6220:
                case ProductModel.MSD6420:
                case ProductModel.MSD6220_L:
                case ProductModel.MSD6420_L:
                    result = ResponseInMSD62Series(brivirioCommand);
                    break;

                default:
                    // FDX and other models get an ArgumentException with no message instead of a
                    // result.
                    throw new ArgumentException();
            }

            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            int parameterCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);            
            // Slot index-1 feeds dispatch index index, so the first parameter goes to
            // VIDEO_SWITCHING/1.
            for (int index = 1; index <= parameterCount; index++)
            {
                int value;
                if (!int.TryParse(parameters[index - 1], out value))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Accepts 0 through 6, plus -2. For input 6,-2 the values go to indices 1 and 2,
                // while 7 or -1 gives PARAMETER_ERROR.
                if (value != -2 && ((value < 0) || (6 < value)))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                string path = BRIVIRIOAsidePath.CreatePath(ProductID, "OUTPUT_SETTINGS", "VIDEO_SWITCHING", index.ToString());
                // Each value is dispatched before the next is checked, so values sent before a
                // failing parameter stay sent.
                Dispatcher.Dispatch(path, value);
            }

            // With zero parameters nothing is dispatched and the result is still Success.
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
