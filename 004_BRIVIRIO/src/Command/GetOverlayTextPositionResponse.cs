/*
 * Handles an "@GTO" command for the FDX_S models, expecting a window number and an overlay text
 * position. It checks the position and dispatches it as an int under the window's
 * MULTI_WINDOW/OVERLAY_TEXT_POSITION path. Response chooses ResponseInFDX2Series from the model
 * fixed at construction and throws ArgumentException for other models. Any failed check returns
 * PARAMETER_ERROR without dispatching; valid input is dispatched and answered with Success.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// 応答設定クラスsetOverlayTextPositionメソッド
    /// </summary>
    public class GetOverlayTextPositionResponse : IResponse
    {
        public ProductModel Model
        {
            get; private set;
        }
        private BRIVIRIOFlux.Dispatcher Dispatcher
        {
            get; set;
        }

        private string _ProductID { get; set; }

        public string CommandFormat => "@GTO";
        public string ProductID => _ProductID;

        public GetOverlayTextPositionResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            // Only these eight models are handled; any other model stored in the constructor
            // throws on every call.
            switch (this.Model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    result = this.ResponseInFDX2Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return result;
        }
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            int numOfParameter = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // Exactly two parameters are accepted; an empty command or one with extra values is
            // rejected before parsing.
            if (numOfParameter != 2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The window is required to parse as an int but has no range limit here.
            int window;
            if (!int.TryParse(parameters[0], out window))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            int position;
            if (!int.TryParse(parameters[1], out position))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // -2 bypasses the range check; any other position must lie in 0..6 inclusive, so 6
            // passes while 7 and -1 fail.
            if (position != -2)
            {
                if (position < 0)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                const int UPPER_OVERLAY_TEXT_POSITION = 6;
                if (UPPER_OVERLAY_TEXT_POSITION < position)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
            }

            // The position, including -2, is sent unchanged as the payload, with the window's
            // decimal text closing the path.
            BRIVIRIOFlux.APIData data = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "MULTI_WINDOW", "OVERLAY_TEXT_POSITION", window.ToString()), position);
            Dispatcher.Dispatch(data);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
