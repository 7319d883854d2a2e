/*
 * Validates an input-position reply of horizontal and vertical offsets and dispatches it. For
 * LANLAREL01 models, the offsets are wrapped in a VideoPosition and stored on a menu path fixed at
 * number 1. For FDX models, the reply starts with an ID and then carries either the two offsets or
 * one other integer. That integer is wrapped in InvalidVideoPosition, and the result goes under
 * INPUT_TIMING / START_POSITION. In both parsers a failed check returns PARAMETER_ERROR before any
 * Dispatch. Other models make Response throw ArgumentException.
 */
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetInputPositionResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat
        {
            get { return "@GPI"; }
        }

        public string ProductID
        {
            get { return this._ProductID; }
        }

        public GetInputPositionResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        /// <summary>
        /// MSD models are not listed here, so they reach the default branch and throw.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;

            switch (Model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    result = this.ResponseInLANLAREL01UHD(brivirioCommand);
                    break;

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
                    throw new System.ArgumentException();
            }

            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] parameter = new string[256];
            // The count returned here determines which of the two reply formats below applies.
            int number = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameter);


            // The LANLAREL01 reply is exactly horizontal then vertical, stored under ID 1.
            if (number != 2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int horizontal;


            if (int.TryParse(parameter[0], out horizontal) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // Horizontal is accepted from -100 to 100 inclusive; for example, -101 fails and -100
            // passes.
            if (horizontal < -100)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            if (100 < horizontal)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int vertical;
            if (int.TryParse(parameter[1], out vertical) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // Vertical has a narrower range, -30 to 30 inclusive, so 31 fails even though it would
            // be a valid horizontal value.
            if (vertical < -30)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            if (30 < vertical)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // Horizontal is checked fully before vertical is parsed, so a reply with both values
            // wrong reports on the horizontal one first; both cases return the same error code.
            VideoPosition videoPosition = new VideoPosition(horizontal, vertical);

            // This path is built with number 1, so LANLAREL01 units keep a single position entry.
            APIData apiData = new APIData(InputTimingMenu.InputPosition.ToPath(this.ProductID, number: 1), videoPosition);

            this.Dispatcher.Dispatch(apiData);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// The ID is read before the count is checked. Three parameters mean ID, horizontal and
        /// vertical. Two parameters mean ID and one integer. Any other count is rejected.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] parameter = new string[256];

            int number = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameter);

            // This starts null and is set by exactly one of the two accepted branches; the else
            // branch returns before the null could be dispatched.
            VideoPosition videoPosition = null;

            int id;
            if (int.TryParse(parameter[0], out id) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The ranges match the LANLAREL01 parser: -100..100 horizontally and -30..30
            // vertically.
            if (number == 3)
            {
                int horizontal;


                if (int.TryParse(parameter[1], out horizontal) == false)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                if (horizontal < -100)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                if (100 < horizontal)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                int vertical;
                if (int.TryParse(parameter[2], out vertical) == false)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                if (vertical < -30)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                if (30 < vertical)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }


                 videoPosition = new VideoPosition(horizontal, vertical);
            }
            else if (number == 2)
            {
                // The single value has no range check; any integer is accepted.
                int invalid;
                if (int.TryParse(parameter[1], out invalid) == false)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }


                // An InvalidVideoPosition object is assigned to the VideoPosition variable, so the
                // same path receives either type depending on the reply's length.
                videoPosition = new InvalidVideoPosition(invalid);
            }
            else
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The ID's decimal text is the last segment under INPUT_TIMING / START_POSITION.
            APIData adaptor = new APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "INPUT_TIMING", "START_POSITION", id.ToString()), videoPosition);

            this.Dispatcher.Dispatch(adaptor);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
