/*
 * Declares @GVF as its command format and validates one EDID resolution index per input,
 * dispatching each valid one to the Dispatcher. FDX and MSD62 models take the same per-input list
 * but differ in range and target path: FDX accepts -1 to 26 and 40 to 45, while MSD62 accepts 0 to
 * 19 and 40. In both, validation and dispatch alternate, so an invalid value stops processing with
 * PARAMETER_ERROR after the earlier inputs have already been sent.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetEDIDResolutionResponse : IResponse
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
                return "@GVF";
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

        public GetEDIDResolutionResponse(ProductModelUnit unit, Dispatcher dispatcher)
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

            // LANLAREL and DCP models are not listed, so they throw ArgumentException.
            switch (Model)
            {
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

                case ProductModel.MSD62_3G:
                case ProductModel.MSD62_4K:
                case ProductModel.MSD62_4K_plus:
                case ProductModel.MSD62_Tactical:
                    result = ResponseInMSD62Series(brivirioCommand);
                    break;

                default:
                    throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// FDE2SeriesŔs¤ďĆ¸l
        /// </summary>
        /// <param name="brivirioCommand"></param>
        /// <returns></returns>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] parameterArray = new string[256];
            int num = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameterArray);

            // With zero parameters the loop is skipped, nothing is dispatched and Success is
            // returned.
            for (int input = 1; input <= num; input++)
            {
                int index = input - 1;

                int option;

                if (!int.TryParse(parameterArray[index], out option))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // This is the first of three range checks; together they allow -1 to 26 and 40 to
                // 45. For example, -1 passes and -2 fails.
                if ((option < -1))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Rejects 27 through 39, so 26 and 40 are the nearest values that still pass.
                if (((option > 26) && (option < 40)))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Caps the upper band at 45, so 46 fails.
                if ((option > 45))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // The value is sent under a path built from the product ID and the input number as
                // text.
                var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(new[] { ProductID, "EDID,RESOLUTION", input.ToString() }), option);
                Dispatcher.Dispatch(apiData);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// MSD62SeriesŔs¤ďĆ¸l
        /// </summary>
        /// <param name="brivirioCommand"></param>
        /// <returns></returns>
        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameterArray = new string[256];
            int num = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameterArray);

            for (int input = 1; input <= num; input++)
            {
                int option;

                if (!int.TryParse(parameterArray[input - 1], out option))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // The MSD62 form does not accept -1 and uses a narrower lower band. For example,
                // 19 and 40 pass, but 20, 39 and 41 fail.
                var condition0 = (0 <= option) && (option <= 19);
                var condition1 = (option == 40);

                if (!condition0 && !condition1)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // The target segment here is PC_RESOLUTION under EDID, not the FDX path, so the
                // same option number goes to a different path.
                var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(new[] { ProductID, "EDID", "PC_RESOLUTION", input.ToString() }), option);
                Dispatcher.Dispatch(apiData);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
