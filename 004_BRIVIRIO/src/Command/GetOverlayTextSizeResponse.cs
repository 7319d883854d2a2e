/*
 * Handles an "@GTS" command for the FDX_S models, taking a window number and an overlay text size.
 * It accepts only a small set of size codes and dispatches the size as an int under the window's
 * MULTI_WINDOW/OVERLAY_TEXT_SIZE path. Response selects ResponseInFDX2Series by the model set at
 * construction and throws ArgumentException for any other model. Rejections return PARAMETER_ERROR
 * without dispatching; accepted input returns Success.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// 応答設定クラスsetOverlayTextSizeメソッド
    /// </summary>
    public class GetOverlayTextSizeResponse : IResponse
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

        public string CommandFormat => "@GTS";
        public string ProductID => _ProductID;

        public GetOverlayTextSizeResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            // A model outside this list throws ArgumentException rather than returning a result.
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
            // The command must carry exactly two parameters.
            if (numOfParameter != 2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // No bounds are applied to the window beyond parsing as an int.
            int window;
            if (!int.TryParse(parameters[0], out window))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            int size;
            if (!int.TryParse(parameters[1], out size))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // Only three values are accepted: -2, 0 and 1. For example, 2 or -1 is rejected; there
            // is no range here, just these three values.
            if (size != -2 && size != 0 && size != 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The accepted value is passed through unchanged as the payload.
            BRIVIRIOFlux.APIData data = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "MULTI_WINDOW", "OVERLAY_TEXT_SIZE", window.ToString()), size);
            Dispatcher.Dispatch(data);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
