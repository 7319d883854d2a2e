/*
 * Validates a brightness reply for one product unit and forwards the accepted value through the
 * Dispatcher. Response picks a parser from the model copied out of the unit at construction. The
 * LANLAREL01 parser takes a single value and stores it on a menu path. The FDX parser takes an ID
 * and a value and builds a path from fixed segment names. Each parser splits the command with
 * StringFormat.ConvertCommandToParameters and returns PARAMETER_ERROR on a wrong count, an
 * unparsable number or an out-of-range value before anything is dispatched. Success is returned
 * only after exactly one Dispatch call.
 */
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetBrightnessResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        /// <summary>
        /// Command prefix this handler is registered for through IResponse.
        /// </summary>
        public string CommandFormat
        {
            get { return "@GIB"; }
        }

        public string ProductID
        {
            get { return this._ProductID; }
        }

        /// <summary>
        /// Model and ProductID are copied from the unit once here, and no other member sets them,
        /// so they stay fixed for the handler's lifetime.
        /// </summary>
        public GetBrightnessResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        /// <summary>
        /// Any model not listed in this switch throws ArgumentException instead of returning an
        /// error result, so a handler built for an MSD unit throws on its first reply.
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

        /// <summary>
        /// The LANLAREL01 reply carries a single brightness value, stored under ID 1.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            // The array is handed to the parser by ref, and the returned count below is what
            // decides how many entries are read.
            string[] parameter = new string[256];

            int number = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameter);

            if (number != 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int input;

            if (int.TryParse(parameter[0], out input) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The accepted range is 80 to 120 inclusive: 79 and 121 are rejected, while 80, 100
            // and 120 pass.
            if (input < 80)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            if (120 < input)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            
            // The menu path is always built with number 1, so every accepted reply overwrites the
            // same entry.
            APIData inputData = new APIData(InputTimingMenu.InputBrightness.ToPath(this.ProductID, number: 1), input);

            this.Dispatcher.Dispatch(inputData);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// The reply must hold exactly two parameters, an ID and a brightness. The ID is only
        /// checked to be an integer, so any value, including a negative one, becomes a path
        /// segment.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] parameter = new string[256];

            int number = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameter);

            if (number != 2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int id;
            if (int.TryParse(parameter[0], out id) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int input;
            if (int.TryParse(parameter[1], out input) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            
            // The values -3 and -1 skip the 80..120 check and are dispatched unchanged. Every
            // other value must fall in range, so -2 is rejected and 80 passes.
            if (input != -3 && input != -1)
            {
                if (input < 80)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                if (120 < input)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
            }

            // The ID's decimal text is the last path segment; for example, ID 3 gives a path under
            // PICTURE_ADJUSTMENT / INPUT_BRIGHTNESS ending in "3".
            APIData adaptor = new APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "PICTURE_ADJUSTMENT", "INPUT_BRIGHTNESS", id.ToString()), input);

            this.Dispatcher.Dispatch(adaptor);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
