/*
 * Reads an @GFA reply for FDX-series models. The reply gives an input index and a video switching
 * effect value; the value is checked and then dispatched under this product's ID. Any other model
 * makes Response throw ArgumentException.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetVideoSwitchigEffectResponse : IResponse
    {
        public ProductModel Model { get; private set; }
        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat => "@GFA";

        public string ProductID => _ProductID;

        /// <summary>
        /// Copies the model and product ID from the unit and keeps the dispatcher used to publish
        /// the setting.
        /// </summary>
        public GetVideoSwitchigEffectResponse(ProductModelUnit unit, Dispatcher dispatcher)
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
            // The format is exactly two parameters: the input index, then the effect value.
            if (StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters) != 2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (!Int32.TryParse(parameters[0], out var input))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (!Int32.TryParse(parameters[1], out var level))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // The accepted values are -2, 0 or 1. For example, "5,1" stores 1 at
            // VIDEO_SWITCHING_EFFECT/5, while "5,2" fails. The index only needs to parse as an
            // integer.
            if((level != -2) && (level != 0 && level != 1))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // The value is stored under OUTPUT_SETTINGS, keyed by the input index from the first
            // parameter.
            var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "OUTPUT_SETTINGS", "VIDEO_SWITCHING_EFFECT", input.ToString() }), level);
            Dispatcher.Dispatch(apiData);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
