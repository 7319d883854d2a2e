/*
 * Reads an @GIM reply for FDX-series models. Each parameter is one video sync mode value, and each
 * value is copied to four consecutive numbered entries under this product's ID. Any other model
 * makes Response throw ArgumentException.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetVideoSyncModeResponse : IResponse
    {
        public ProductModel Model { get; private set; }
        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat => "@GIM";

        public string ProductID => _ProductID;

        /// <summary>
        /// Copies the model and product ID from the unit and keeps the dispatcher used to publish
        /// the modes.
        /// </summary>
        public GetVideoSyncModeResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;

            // Only the FDX models listed here are handled, and every other model throws.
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
                case ProductModel.FDX235:
                    result = ResponseInFDX2Series(brivirioCommand);
                    break;

                default:
                    throw new ArgumentException();
            }
            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] parameters = new string[256];

            var sendcount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // Any number of parameters is accepted. With zero, nothing is dispatched and Success
            // is returned. A bad parameter returns PARAMETER_ERROR, but the groups written before
            // it remain dispatched.
            for (var i = 1; i <= sendcount; i++)
            {
                if (!Int32.TryParse(parameters[i - 1], out var level))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // The accepted values are -2 or 0 to 5 inclusive.
                if (level != -2)
                {
                    if (level < 0 || 5 < level)
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }
                }
                for (var j = 1; j <= 4; j++)
                {
                    // For example, parameter 2 (i = 2) gives type = 4 + j, so the same level is
                    // written to entries 5, 6, 7 and 8.
                    var type = (i - 1) * 4 + j;
                    var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "OUTPUT_IMAGE", "VIDEO_SYNC_MODE", type.ToString() }), level);
                    Dispatcher.Dispatch(apiData);
                }
            }
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
