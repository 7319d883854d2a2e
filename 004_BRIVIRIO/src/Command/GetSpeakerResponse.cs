/*
 * Declares @GSP as its command format and validates speaker setting indices before passing them to
 * the Dispatcher. The LANLAREL models send a single value to input 1 through
 * EDIDMenuExtension.ToPath. The FDX and DCP models send one value per input under an EDID SPEAKER
 * path built by BRIVIRIOAsidePath. The single form accepts 0 to 3 and the per-input form -1 to 3;
 * any other model throws ArgumentException.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetSpeakerResponse : IResponse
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
                return "@GSP";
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

        public GetSpeakerResponse(ProductModelUnit unit, Dispatcher dispatcher)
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

            // The model selects the handler. Because the default branch throws, result is always
            // set by one of the two handlers when this returns.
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
        /// Nothing is dispatched unless the count, the parse and both range checks all pass, so a
        /// rejected command sends nothing from this handler.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] parameterArray = new string[256];
            // Exactly one parameter is required. Zero or more than one gives PARAMETER_ERROR
            // before any parsing.
            if (StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameterArray) != 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int speakerIndex;

            if (!int.TryParse(parameterArray[0], out speakerIndex))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // LANLAREL01 does not allow -1, unlike the list form.
            if ((speakerIndex < 0))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // With the lower check, this leaves 0 to 3 as the accepted values, so 4 fails.
            if ((speakerIndex > 3))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The input number is fixed at 1 in the path, whatever the unit's input count.
            var apiData = new APIData(EDIDMenuExtension.ToPath(EDIDMenu.Speaker, ProductID, 1), speakerIndex);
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
            string[] parameterArray = new string[256];
            int num = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameterArray);

            // Parameter order gives the input number, starting at 1. With no parameters the loop
            // is skipped and Success is returned.
            for (int input = 1; input <= num; input++)
            {
                int index = input - 1;

                int speakerIndex;

                if (!int.TryParse(parameterArray[index], out speakerIndex))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // -1 is allowed here but not on LANLAREL01.
                if ((speakerIndex < -1))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // With the lower check, the accepted values are -1 through 3. Parameters ["3","4"]
                // dispatch 3 to input 1 and then fail on 4, leaving input 1 already sent.
                if ((speakerIndex > 3))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Each valid index goes out under product ID, EDID, SPEAKER and the 1-based input
                // number.
                var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(new[] { ProductID, "EDID", "SPEAKER", input.ToString() }), speakerIndex);
                Dispatcher.Dispatch(apiData);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
