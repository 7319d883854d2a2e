/*
 * Declares @GED as its command format and turns EDID data type indices into APIData for the
 * Dispatcher. The LANLAREL models accept a single index for input 1, and the MSD62 models accept
 * one index per input. Both forms return PARAMETER_ERROR on a non-integer or out-of-range value.
 * The per-input form has by then already dispatched the earlier inputs, while the single form
 * dispatches only after every check passes.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetEDIDDataResponse : IResponse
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
                return "@GED";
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

        public GetEDIDDataResponse(ProductModelUnit unit, Dispatcher dispatcher)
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

            // FDX and DCP models are not listed, so they throw ArgumentException like any other
            // unlisted model.
            switch (Model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    result = ResponseInLANLAREL01UHD(brivirioCommand);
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
        /// Accepted indices form two bands, 0 to 23 and 40 to 45, enforced by the three checks
        /// below. Nothing is dispatched until all of them pass.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] parameterArray = new string[256];
            // LANLAREL01 takes exactly one value, applied to input 1.
            if (StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameterArray) != 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int typeIndex;

            if (!int.TryParse(parameterArray[0], out typeIndex))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            if ((typeIndex < 0))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // Rejects the gap between the bands. 23 and 40 pass, while 24, 30 and 39 fail.
            if (((typeIndex > 23) && (typeIndex < 40)))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // Caps the second band, so 46 and above are rejected.
            if ((typeIndex > 45))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // Sends the value to input 1 through the EDIDMenu.EDIDData path, the same path builder
            // the other LANLAREL handlers use.
            var apiData = new APIData(EDIDMenuExtension.ToPath(EDIDMenu.EDIDData, ProductID, 1), typeIndex);
            Dispatcher.Dispatch(apiData);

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
                int typeIndex;

                if (!int.TryParse(parameterArray[input - 1], out typeIndex))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // The upper limit of the first band depends on the model via
                // ProductModelExtension.Output. If that returned 4, indices 0 to 4 would pass.
                var condition0 = (0 <= typeIndex) && (typeIndex <= ProductModelExtension.Output(Model));
                // The second band, 101 to 108, is fixed for every model. 100 and 109 pass only if
                // the first band covers them.
                var condition1 = (101 <= typeIndex) && (typeIndex <= 108);

                if (!condition0 && !condition1)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Each valid index goes out under product ID, EDID, EDID_DATA and the 1-based
                // input number. An error on a later input leaves earlier inputs already sent.
                var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(new[] { ProductID, "EDID", "EDID_DATA", input.ToString() }), typeIndex);
                Dispatcher.Dispatch(apiData);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
