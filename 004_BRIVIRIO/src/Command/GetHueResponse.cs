/*
 * Validates a hue reply and dispatches it, with one parser for each of three model families.
 * Response selects the parser. The LANLAREL01 parser takes one value stored on a menu path. The
 * FDX parser takes an ID and a value and builds a PICTURE_ADJUSTMENT path. The MSD parser takes a
 * list of values and dispatches each under IMAGE_EFFECT with positional IDs. Every parser splits
 * the command with StringFormat.ConvertCommandToParameters and returns PARAMETER_ERROR on a bad
 * count, parse or range. Only the MSD parser can have dispatched some values before it returns
 * that error.
 */
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetHueResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat
        {
            get { return "@GHU"; }
        }

        public string ProductID
        {
            get { return this._ProductID; }
        }
        
        public GetHueResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        /// <summary>
        /// Models outside the three families throw ArgumentException; this is the only hue handler
        /// here that also accepts MSD models.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;

            switch (Model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    result = ResponseInLANLAREL01UHD(brivirioCommand);
                    break;

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    result = ResponseInFDX2Series(brivirioCommand);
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
        /// The LANLAREL01 reply carries a single hue, stored under ID 1.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] parameter = new string[256];

            // The count returned here is the only thing checked; entries past it are never read.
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

            // Hue is accepted from 0 to 359 inclusive: 360 is rejected, and so is any negative
            // value.
            if (input < 0)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }


            if (359 < input)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            
            // The menu path is fixed at number 1, so each reply replaces the same stored hue.
            APIData apiData = new APIData(InputTimingMenu.InputHue.ToPath(this.ProductID, number: 1), input);

            this.Dispatcher.Dispatch(apiData);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] parameter = new string[256];

            int number = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameter);

            // The reply must hold exactly two parameters, the ID first and the hue second.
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

            // The values -3 and -1 bypass the 0..359 check and are dispatched as they are. Any
            // other negative value, such as -2, is rejected.
            if (input != -3 && input != -1)
            {
                if (input < 0)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }


                if (359 < input)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
            }

            // The parsed ID is turned back into decimal text for the last path segment, so "07" in
            // the reply becomes "7" in the path.
            APIData adaptor = new APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "PICTURE_ADJUSTMENT", "INPUT_HUE", id.ToString()), input);

            this.Dispatcher.Dispatch(adaptor);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// Takes as many hues as the parser returned and stores each under its 1-based position as
        /// the ID. An empty reply dispatches nothing and still returns Success.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameter = new string[256];

            int number = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameter);

            for (int i = 1; i <= number; i++)
            {
                int hue;

                if (int.TryParse(parameter[i - 1], out hue) == false)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Unlike the FDX parser, no sentinel values are exempt here, so -1 is rejected.
                if (hue < 0 || 359 < hue)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                
                string path = BRIVIRIOAsidePath.CreatePath(this.ProductID, "IMAGE_EFFECT", "INPUT_HUE", i.ToString());

                // Each hue is dispatched before the next is checked, so an invalid third value
                // leaves IDs 1 and 2 already dispatched.
                this.Dispatcher.Dispatch(path, hue);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
