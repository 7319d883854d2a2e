/*
 * Handles an "@GQP" command for the FDX_S models and sets a window's image size and position
 * through two dispatches. With five parameters (window, width, height, horizontal, vertical), it
 * validates the size and dispatches a VideoSize to MULTI_WINDOW/IMAGE_SIZE, then validates the
 * position and dispatches a VideoPosition to MULTI_WINDOW/IMAGE_POSITION. With two parameters
 * (window, select), it dispatches an InvalidVideoSize and an InvalidVideoPosition, both built from
 * select, to the same two paths. Response chooses ResponseInFDX2Series by the model fixed at
 * construction and throws ArgumentException for other models.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// 応答設定クラスsetWindowImagePositionAndSizeメソッド
    /// </summary>
    public class GetWindowImagePositionAndSizeResponse : IResponse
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

        public string CommandFormat => "@GQP";
        public string ProductID => _ProductID;

        public GetWindowImagePositionAndSizeResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            // Only the eight FDX_S models reach the handler; every other model throws.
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

            // The window is parsed before the count is examined, so an unparsable first parameter
            // fails with PARAMETER_ERROR whatever the count. A count other than 5 or 2 whose first
            // parameter parses dispatches nothing and still returns Success.
            int window;
            if (!int.TryParse(parameters[0], out window))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (numOfParameter == 5)
            {
                int width;
                if (!int.TryParse(parameters[1], out width))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // Width must lie in 2000..10000 inclusive.
                if (width < 2000)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                const int UPPER_IMAGE_SIZE_WIDTH = 10000;
                if (UPPER_IMAGE_SIZE_WIDTH < width)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                int height;
                if (!int.TryParse(parameters[2], out height))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // Height must lie in 2000..40000 inclusive, a wider range than width's; for
                // example 40000 passes and 40001 fails.
                if (height < 2000)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                const int UPPER_IMAGE_SIZE_HEIGHT = 40000;
                if (UPPER_IMAGE_SIZE_HEIGHT < height)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                string path = BRIVIRIOAsidePath.CreatePath(this.ProductID, "MULTI_WINDOW", "IMAGE_SIZE", window.ToString());
                VideoSize payload = new VideoSize(width, height);
                // The size is dispatched before the position parameters are parsed. A bad
                // horizontal or vertical value therefore returns PARAMETER_ERROR after the size
                // has already been sent.
                Dispatcher.Dispatch(path, payload);

                int horizontalPosition;
                if (!int.TryParse(parameters[3], out horizontalPosition))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // Both position values are bounded by -40000 and UPPER_IMAGE_POSITION_HORIZONTAL
                // (40000), inclusive; for example -40000 passes and 40001 fails.
                if (horizontalPosition < -40000)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                const int UPPER_IMAGE_POSITION_HORIZONTAL = 40000;
                if (UPPER_IMAGE_POSITION_HORIZONTAL < horizontalPosition)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                int verticalPosition;
                if (!int.TryParse(parameters[4], out verticalPosition))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (verticalPosition < -40000)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                if (UPPER_IMAGE_POSITION_HORIZONTAL < verticalPosition)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // The path variable from the size step is reused here for the IMAGE_POSITION key
                // of the same window.
                path = BRIVIRIOAsidePath.CreatePath(this.ProductID, "MULTI_WINDOW", "IMAGE_POSITION", window.ToString());
                VideoPosition payload2 = new VideoPosition(horizontalPosition, verticalPosition);
                Dispatcher.Dispatch(path, payload2);
            }
            else if (numOfParameter == 2)
            {
                int select;
                // select is parsed but not range-checked, and the same value goes into both the
                // size payload and the position payload.
                if (!int.TryParse(parameters[1], out select))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                string path = BRIVIRIOAsidePath.CreatePath(this.ProductID, "MULTI_WINDOW", "IMAGE_SIZE", window.ToString());
                // InvalidVideoSize is assignable to VideoSize, so it goes through the same
                // path-and-payload Dispatch as the five-parameter branch; the same holds for
                // InvalidVideoPosition below.
                VideoSize payload = new InvalidVideoSize(select);
                this.Dispatcher.Dispatch(path, payload);

                string path2 = BRIVIRIOAsidePath.CreatePath(this.ProductID, "MULTI_WINDOW", "IMAGE_POSITION", window.ToString());
                VideoPosition payload2 = new InvalidVideoPosition(select);
                // Both dispatches in this branch go out before Success is returned, with size
                // first and position second, the same order as the five-parameter branch.
                this.Dispatcher.Dispatch(path2, payload2);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
