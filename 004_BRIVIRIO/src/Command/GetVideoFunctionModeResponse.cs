/*
 * Validates a video function mode reply and dispatches it for MSD62-family models only. Response
 * picks the handler from the model stored at construction. ResponseInMSD62Series needs exactly one
 * parameter between 0 and 2, and it sends that value under VIDEO_FUNCTION/VIDEO_FUNCTION_MODE at
 * the fixed index 1.
 */
using System;

namespace BRIVIRIO.Command
{
    public class GetVideoFunctionModeResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }
        public string CommandFormat => "@GOR";
        public string ProductID => _ProductID;

        public GetVideoFunctionModeResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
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
                    // Other models, the FDX family included, get an ArgumentException instead of a
                    // result.
                    throw new ArgumentException();
            }

            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            int parameterCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // Exactly one parameter is needed. Zero parameters, or two or more, give
            // PARAMETER_ERROR before anything is parsed.
            if (parameterCount != 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int mode;
            if (!int.TryParse(parameters[0], out mode))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The value -2 is not accepted here, unlike in the per-index handlers. Only 0, 1 and 2
            // pass, so -1 or 3 gives PARAMETER_ERROR.
            if ((mode < 0) || (2 < mode))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // Dispatch happens once, after every check has passed, so a rejected reply sends
            // nothing.
            string path = BRIVIRIOAsidePath.CreatePath(ProductID, "VIDEO_FUNCTION", "VIDEO_FUNCTION_MODE", 1.ToString());
            Dispatcher.Dispatch(path, mode);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
