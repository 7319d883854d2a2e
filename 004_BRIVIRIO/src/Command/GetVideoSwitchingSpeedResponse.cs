/*
 * Validates and dispatches video switching speed values for MSD62-family models only, one value
 * per parameter. Response checks the model stored at construction and throws for any other model.
 * ResponseInMSD62Series parses each parameter, checks it against 100 to 2000 or -2, and sends it
 * under OUTPUT_SETTINGS/SWITCHING_SPEED at its 1-based position.
 */
using System;

namespace BRIVIRIO.Command
{
    public class GetVideoSwitchingSpeedResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }
        public string CommandFormat => "@GFT";
        public string ProductID => _ProductID;

        public GetVideoSwitchingSpeedResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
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
                    // Non-MSD62 models get an ArgumentException with no message, not
                    // PARAMETER_ERROR.
                    throw new ArgumentException();
            }

            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            int parameterCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);            
            // Slot index-1 feeds dispatch index index, so the first parameter goes to
            // SWITCHING_SPEED/1.
            for (int index = 1; index <= parameterCount; index++)
            {
                int value;
                if (!int.TryParse(parameters[index - 1], out value))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Accepts 100 through 2000, plus -2. For example, 99 and 2001 fail, while 100,
                // 2000 and -2 pass, and 0 is rejected.
                if (value != -2 && ((value < 100) || (2000 < value)))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                string path = BRIVIRIOAsidePath.CreatePath(ProductID, "OUTPUT_SETTINGS", "SWITCHING_SPEED", index.ToString());
                // Values are sent one at a time, so with input 500,50 the 500 reaches index 1
                // before the 50 returns PARAMETER_ERROR.
                Dispatcher.Dispatch(path, value);
            }

            // An empty parameter list dispatches nothing and still gives Success.
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
