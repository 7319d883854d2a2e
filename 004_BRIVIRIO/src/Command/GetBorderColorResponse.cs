/*
 * Handles an "@GFC" command for the FDX_S models. It splits the command into parameters and
 * requires exactly four of them: window, red, green and blue. It range-checks each colour channel,
 * then dispatches an RGBColor under the window's MULTI_WINDOW/BORDER_COLOR path. Response picks
 * the handler by the model fixed at construction, ResponseInFDX2Series does the parsing and
 * checks, and IsBorderColor holds the per-channel rule. Any rejection returns PARAMETER_ERROR
 * carrying the original command and dispatches nothing; only a fully valid command reaches the
 * dispatcher and returns Success.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// 応答設定クラスsetBorderColorメソッド
    /// </summary>
    public class GetBorderColorResponse : IResponse
    {
        /// <summary>
        /// Model and product ID are copied from the unit once, in the constructor, and from then on
        /// decide which handler runs and which product prefix every dispatched path gets.
        /// </summary>
        public ProductModel Model
        {
            get; private set;
        }
        private BRIVIRIOFlux.Dispatcher Dispatcher
        {
            get; set;
        }

        private string _ProductID { get; set; }

        /// <summary>
        /// Command prefix this handler answers to.
        /// </summary>
        public string CommandFormat => "@GFC";
        public string ProductID => _ProductID;

        public GetBorderColorResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            // Only the eight FDX_S models listed have a handler; any other model throws
            // ArgumentException, so a null result is never returned to the caller.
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
            // ConvertCommandToParameters fills this buffer by ref, and the count it returns, not
            // the array length, is what decides whether the command is accepted.
            string[] parameters = new string[256];
            int numOfParameter = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            if (numOfParameter != 4)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The window number is parsed but not range-checked here; it goes into the path as its
            // decimal text.
            int window;
            if (!int.TryParse(parameters[0], out window))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            int red;
            if (!int.TryParse(parameters[1], out red))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            int green;
            if (!int.TryParse(parameters[2], out green))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            int blue;
            if (!int.TryParse(parameters[3], out blue))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // Channels are only range-checked after all four values parse, so a non-numeric value
            // and an out-of-range value both end in the same PARAMETER_ERROR.
            if (!IsBorderColor(red))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (!IsBorderColor(green))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (!IsBorderColor(blue))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            RGBColor payload = new RGBColor(red, green, blue);
            // For window 3 the path is built from this product's ID, MULTI_WINDOW, BORDER_COLOR
            // and "3"; the RGBColor keeps the red, green, blue order of the parameters.
            BRIVIRIOFlux.APIData data = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "MULTI_WINDOW", "BORDER_COLOR", window.ToString()), payload);
            Dispatcher.Dispatch(data);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// Accepts 0 through 255 inclusive plus the single value -2; for example 0, 255 and -2
        /// pass, while -1 and 256 fail.
        /// </summary>
        private bool IsBorderColor(int value)
        {
            if (value == -2)
            {
                return true;
            }
            if (value < 0)
            {
                return false;
            }
            const int UPPER_RGB = 255;
            if (UPPER_RGB < value)
            {
                return false;
            }
            return true;
        }
    }
}
