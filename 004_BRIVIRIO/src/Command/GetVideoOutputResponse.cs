/*
 * Validates and dispatches per-index output settings, one value per parameter, with rules chosen
 * by the stored product model. MSD62-family models go to ResponseInMSD62Series, which writes
 * VIDEO_OUTPUT. FDX-family models go to ResponseInFDX2Series, which writes NO_SIGNAL_IMAGE. Both
 * parse each parameter, range-check it and dispatch it under OUTPUT_SETTINGS at its 1-based
 * position.
 */
using System;

namespace BRIVIRIO.Command
{
    public class GetVideoOutputResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }
        public string CommandFormat => "@GBO";
        public string ProductID => _ProductID;

        public GetVideoOutputResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            // Stays null only on the default branch, which throws, so every returned result is
            // non-null.
            ReceivedBRIVIRIOCommandResult result = null;
            switch (Model)
            {
                case ProductModel.MSD6220:
                case ProductModel.MSD6420:
                case ProductModel.MSD6220_L:
                case ProductModel.MSD6420_L:
                    result = ResponseInMSD62Series(brivirioCommand);
                    break;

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
                    // Models outside both families get an ArgumentException with no message, not
                    // PARAMETER_ERROR.
                    throw new ArgumentException();
            }

            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            int parameterCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);            
            // Slot index-1 maps to dispatch index index, so the first parameter is sent to
            // VIDEO_OUTPUT/1.
            for (int index = 1; index <= parameterCount; index++)
            {
                int value;
                if (!int.TryParse(parameters[index - 1], out value))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Accepts 0 through 2, plus -2. For input 2,-2,0 the values go to indices 1, 2 and
                // 3, while -1 or 3 is rejected.
                if (value != -2 && ((value < 0) || (2 < value)))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                string path = BRIVIRIOAsidePath.CreatePath(ProductID, "OUTPUT_SETTINGS", "VIDEO_OUTPUT", index.ToString());
                // Values are sent one at a time, so with input 0,7 the 0 reaches index 1 before
                // the 7 returns PARAMETER_ERROR.
                Dispatcher.Dispatch(path, value);
            }

            // An empty parameter list dispatches nothing and still gives Success.
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            int parameterCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);            
            for (int index = 1; index <= parameterCount; index++)
            {
                int value;
                if (!int.TryParse(parameters[index - 1], out value))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // The FDX range is wider, 0 through 5 plus -2, so 5 passes here but would fail the
                // MSD62 check.
                if (value != -2 && ((value < 0) || (5 < value)))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Same 1-based indexing and send-as-you-go order as the MSD62 method, but under
                // NO_SIGNAL_IMAGE.
                string path = BRIVIRIOAsidePath.CreatePath(ProductID, "OUTPUT_SETTINGS", "NO_SIGNAL_IMAGE", index.ToString());
                Dispatcher.Dispatch(path, value);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
