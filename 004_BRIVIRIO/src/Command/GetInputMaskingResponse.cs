/*
 * Handles an "@GNM" command for the SM_4, SM_4U, UNKNOWN_481 and UNKNOWN_4U1 models. It expects
 * five parameters (window, left, top, right, bottom), range-checks each one, and dispatches a
 * VideoMasking under the window's OUTPUT_TIMING/INPUT_MASKING path. Response chooses
 * ResponseInMSD62Series from the model captured at construction and throws ArgumentException for
 * any other model. Checks run in parameter order and stop at the first failure, which returns
 * PARAMETER_ERROR with nothing dispatched. Only input that passes every check is dispatched and
 * answered with Success.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// 応答設定クラスsetInputMaskingメソッド
    /// </summary>
    public class GetInputMaskingResponse : IResponse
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

        public string CommandFormat => "@GNM";
        public string ProductID => _ProductID;

        public GetInputMaskingResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            // Because the model is fixed at construction, a handler built for a model outside
            // these four throws ArgumentException on every call.
            switch (this.Model)
            {
                case ProductModel.SM_4:
                case ProductModel.SM_4U:
                case ProductModel.UNKNOWN_481:
                case ProductModel.UNKNOWN_4U1:
                    result = this.ResponseInMSD62Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return result;
        }
        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            int numOfParameter = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);

            // Exactly five parameters are required; four or six are rejected before any value is
            // parsed.
            if (numOfParameter != 5)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int window;
            if (!int.TryParse(parameters[0], out window))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // Unlike the FDX_S handlers, this handler range-checks the window: 0 through 8
            // inclusive, so 8 passes and 9 fails.
            if (window < 0)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            const int UPPER_WINDOW_ID = 8;
            if (UPPER_WINDOW_ID < window)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int left;
            if (!int.TryParse(parameters[1], out left))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // Left, and later right, must lie in -100..100 inclusive.
            if (left < -100)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (100 < left)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int top;
            if (!int.TryParse(parameters[2], out top))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // Top, and later bottom, use the narrower range -30..30 inclusive; for example -30 and
            // 30 pass, while 31 fails.
            if (top < -30)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (30 < top)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int right;
            if (!int.TryParse(parameters[3], out right))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (right < -100)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (100 < right)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int bottom;
            if (!int.TryParse(parameters[4], out bottom))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (bottom < -30)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (30 < bottom)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The window goes into the last path segment as decimal text; for window 2 the
            // segments are this product's ID, OUTPUT_TIMING, INPUT_MASKING and "2".
            string path = BRIVIRIOAsidePath.CreatePath(this.ProductID, "OUTPUT_TIMING", "INPUT_MASKING", window.ToString());
            // The payload takes the four edges in left, top, right, bottom order, matching the
            // parameter order after the window.
            VideoMasking payload = new VideoMasking(left, top, right, bottom);
            // Sent through the path-and-payload overload of Dispatch rather than wrapped in an
            // APIData as the FDX_S handlers do.
            Dispatcher.Dispatch(path, payload);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
