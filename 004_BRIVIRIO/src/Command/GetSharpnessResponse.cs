/*
 * Validates a sharpness reply for LANLAREL01, FDX or MSD units and dispatches the accepted values.
 * All three parsers accept -5 to 15 inclusive. Unlike the brightness and hue handlers, the FDX
 * parser here has no exempt values. LANLAREL01 stores one value at menu number 1. FDX stores one
 * value under a given ID in PICTURE_ADJUSTMENT. MSD stores several values by position under
 * IMAGE_EFFECT. Every parser returns PARAMETER_ERROR on a bad count, parse or range, and an
 * unlisted model makes Response throw ArgumentException.
 */
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetSharpnessResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat
        {
            get { return "@GFL";}
        }

        public string ProductID
        {
            get { return this._ProductID; }
        }

        public GetSharpnessResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;

            // This is the only handler in this group that switches on this.Model; the behaviour is
            // the same as switching on Model.
            switch (this.Model)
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

                case ProductModel.MSD61Series:
                case ProductModel.MSD62Series:
                case ProductModel.MSD71Series:
                case ProductModel.MSD72Series:
                    result = this.ResponseInMSD62Series(brivirioCommand);
                    break;
                default:
                    throw new System.ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// The LANLAREL01 models reply with exactly one value, always stored under ID 1.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] parameter = new string[256];

            // Only the returned count decides acceptance; exactly one parameter is required.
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

            // The range is asymmetric, -5 to 15 inclusive, so -6 and 16 fail while 0 passes.
            if (input < -5)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            if (15 < input)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }


            // The menu path is built with number 1, matching the single-value rule in the summary
            // above.
            APIData apiData = new APIData(InputTimingMenu.InputSharpness.ToPath(this.ProductID, number: 1), input);

            this.Dispatcher.Dispatch(apiData);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] parameter = new string[256];

            int number = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameter);

            // The reply must hold exactly two parameters, the ID first and then the sharpness.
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
            
            // Every value is range-checked, including -1 and -3; -1 passes only because it lies
            // inside -5..15, and -3 passes for the same reason.
            if (input < -5)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }


            if (15 < input)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The ID's decimal text is the final segment under PICTURE_ADJUSTMENT /
            // INPUT_SHARPNESS.
            APIData inputSharpness = new APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "PICTURE_ADJUSTMENT", "INPUT_SHARPNESS", id.ToString()), input);

            this.Dispatcher.Dispatch(inputSharpness);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// Values are taken by position and dispatched one at a time. A failing value returns
        /// PARAMETER_ERROR after the earlier IDs have already been dispatched.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameter = new string[256];

            int number = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameter);

            // Only the first number/2 parameters are read. With 4 parameters, IDs 1 and 2 take
            // parameter[0] and parameter[1]. With 1 parameter, the loop runs zero times and
            // Success is returned.
            for (int i = 1; i <= number/2; i++)
            {
                int sharpness;

                if (int.TryParse(parameter[i - 1], out sharpness) == false)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                
                if (sharpness < -5)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                if (15 < sharpness)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // The 1-based loop counter is the ID path segment under IMAGE_EFFECT /
                // INPUT_SHARPNESS.
                string path = BRIVIRIOAsidePath.CreatePath(this.ProductID, "IMAGE_EFFECT", "INPUT_SHARPNESS", i.ToString());

                this.Dispatcher.Dispatch(path, sharpness);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
