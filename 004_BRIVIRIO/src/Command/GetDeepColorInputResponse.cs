/*
 * Declares @GDI as its command format and validates deep-colour input settings before passing them
 * to the Dispatcher. The two LANLAREL models take a single value, sent to input 1 through
 * EDIDMenuExtension.ToPath. The FDX and DCP models take one value per input, sent under an EDID
 * DEEP_COLOR path built by BRIVIRIOAsidePath. The accepted sets differ: 0 or 1 for the single
 * form, and -1 to 2 for the list form.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetDeepColorInputResponse : IResponse
    {
        public ProductModel Model { get; private set; }
        private Dispatcher Dispatcher { get; set; }
        private string _ProductID { get; set; }

        /// <summary>
        /// CommandFormatá
        /// </summary>
        public string CommandFormat
        {
            get
            {
                return "@GDI";
            }
        }

        /// <summary>
        /// idÁ
        /// </summary>
        public string ProductID
        {
            get
            {
                return _ProductID;
            }
        }

        public GetDeepColorInputResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        /// <summary>
        /// pŕŞŚ¤ďĆ¸l
        /// </summary>
        /// <param name="brivirioCommand"></param>
        /// <returns></returns>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;

            // Both LANLAREL models share the single-value handler. The eight FDX and four DCP
            // models share the per-input handler, and any other model throws ArgumentException.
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
                case ProductModel.DCP00_400_UHD:
                case ProductModel.DCP00_600_4K:
                case ProductModel.DCP00_850_4K:
                case ProductModel.DCP02_850_4K:
                    result = ResponseInFDX2Series(brivirioCommand);
                    break;

                default:
                    throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// Returns PARAMETER_ERROR for a wrong count, a non-integer or any value other than 0 or 1.
        /// Dispatch happens only after all checks pass, so this form never sends a partial change.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] parameterArray = new string[256];
            // LANLAREL01 needs exactly one parameter; zero or two or more is a parameter error.
            if (StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameterArray) != 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int deepColorInput;

            if (!int.TryParse(parameterArray[0], out deepColorInput))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // For example, 2 or -1 is rejected here, although the per-input form accepts both.
            if ((deepColorInput != 0) && (deepColorInput != 1))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The value always goes to input 1 on LANLAREL01.
            var apiData = new APIData(EDIDMenuExtension.ToPath(EDIDMenu.DeepColorInput, ProductID, 1), deepColorInput);
            Dispatcher.Dispatch(apiData);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// FDE2SeriesŔs¤ďĆ¸l
        /// </summary>
        /// <param name="brivirioCommand"></param>
        /// <returns></returns>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            // Values are checked and dispatched one input at a time, so an invalid value stops the
            // loop after the earlier inputs have been sent. Zero parameters dispatch nothing and
            // return Success.
            string[] parameterArray = new string[256];
            int num = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameterArray);

            for (int input = 1; input <= num; input++)
            {
                int deepColorInput;

                if (!int.TryParse(parameterArray[input - 1], out deepColorInput))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // The accepted set is exactly -1, 0, 1 and 2. For example, 3 or -2 gives
                // PARAMETER_ERROR.
                if ((deepColorInput != -1) && (deepColorInput != 0) && (deepColorInput != 1) && (deepColorInput != 2))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // The path segments are the product ID, EDID, DEEP_COLOR and the 1-based input
                // number, so the third parameter lands on input 3.
                var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(new[] { ProductID, "EDID", "DEEP_COLOR", input.ToString() }), deepColorInput);
                Dispatcher.Dispatch(apiData);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
