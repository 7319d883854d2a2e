/*
 * Handles an "@GFW" command for the FDX_S models, expecting exactly two parameters: a window
 * number and a border size. It range-checks the size and dispatches it as a plain int under the
 * window's MULTI_WINDOW/BORDER_SIZE path. Response selects ResponseInFDX2Series from the model
 * stored at construction and throws ArgumentException for any other model. Rejected input returns
 * PARAMETER_ERROR without dispatching; valid input is dispatched and answered with Success.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// 応答設定クラスsetBorderSizeメソッド
    /// </summary>
    public class GetBorderSizeResponse : IResponse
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

        public string CommandFormat => "@GFW";
        public string ProductID => _ProductID;

        public GetBorderSizeResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            // The model never changes after construction, so an instance built for an unlisted
            // model throws on every call instead of falling back to a default.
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
            // Any count other than two is rejected before any value is parsed.
            if (numOfParameter != 2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // Only parsing is required of the window; no bounds are applied to it.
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
            // -2 skips the range check entirely; any other size must lie in 0..15 inclusive, so 15
            // passes while 16 and -1 fail.
            if (size != -2)
            {
                if (size < 0)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                const int UPPER_BORDER_SIZE = 15;
                if (UPPER_BORDER_SIZE < size)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
            }

            // The size is sent unchanged, so -2 reaches the dispatcher as -2.
            BRIVIRIOFlux.APIData data = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "MULTI_WINDOW", "BORDER_SIZE", window.ToString()), size);
            Dispatcher.Dispatch(data);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
