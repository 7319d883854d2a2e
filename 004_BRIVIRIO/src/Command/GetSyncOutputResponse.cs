/*
 * Validates and dispatches sync output settings, one value per parameter, with rules chosen by the
 * product model stored at construction. Response sends MSD62-family models to
 * ResponseInMSD62Series and FDX-family models to ResponseInFDX2Series. Each method parses every
 * parameter, range-checks it and dispatches it under OUTPUT_SETTINGS, using the parameter's
 * 1-based position as the index. The two series differ only in allowed range and path name.
 */
using System;

namespace BRIVIRIO.Command
{
    public class GetSyncOutputResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }
        public string CommandFormat => "@GUY";
        public string ProductID => _ProductID;

        public GetSyncOutputResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            // Stays null only on the default branch, which throws instead of returning, so every
            // returned result is non-null.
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
                    // Models outside both families do not get PARAMETER_ERROR. An
                    // ArgumentException with no message reaches the caller.
                    throw new ArgumentException();
            }

            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            int parameterCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);            
            // Parameter slot index-1 feeds dispatch index index, so the first value goes to index
            // 1.
            for (int index = 1; index <= parameterCount; index++)
            {
                int value;
                if (!int.TryParse(parameters[index - 1], out value))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Accepts 0 or 1, plus -2 as a separate allowed value, and rejects -1 and 2. For
                // input 1,-2,0 the values 1, -2 and 0 go to indices 1, 2 and 3.
                if (value != -2 && ((value < 0) || (1 < value)))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                string path = BRIVIRIOAsidePath.CreatePath(ProductID, "OUTPUT_SETTINGS", "SYNC_OUTPUT", index.ToString());
                // Each value is sent before the next one is checked. With input 1,5, the 1 reaches
                // index 1 before the 5 returns PARAMETER_ERROR.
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

                // Accepts 4 through 60, plus -2. For example, 3 and 61 fail, while 4, 60 and -2
                // pass.
                if (value != -2 && ((value < 4) || (60 < value)))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Uses the path name SYNC_SIGNAL_OUTPUT in place of SYNC_OUTPUT, with the same
                // 1-based indexing and the same send-as-you-go order.
                string path = BRIVIRIOAsidePath.CreatePath(ProductID, "OUTPUT_SETTINGS", "SYNC_SIGNAL_OUTPUT", index.ToString());
                Dispatcher.Dispatch(path, value);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
