/*
 * Declares @GHZ as its command format and, for the eight FDX models only, parses each parameter as
 * a frame-rate index for the input at that position. Each index is limited to -1, 0 or 1 and
 * passed to the Dispatcher under a frame-rate path. Any other model makes Response throw
 * ArgumentException.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetFrameRateResponse : IResponse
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
                return "@GHZ";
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

        public GetFrameRateResponse(ProductModelUnit unit, Dispatcher dispatcher)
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

            // The default branch throws, so result is always set by ResponseInFDX2Series when this
            // returns.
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

            // Input numbers start at 1 and follow parameter order. With parameters ["0","1","-1"],
            // inputs 1, 2 and 3 receive 0, 1 and -1.
            for (int input = 1; input <= num; input++)
            {
                int index = input - 1;

                int frameRateIndex;

                if (!int.TryParse(parameterArray[index], out frameRateIndex))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Together with the upper check below, this leaves exactly three accepted values:
                // -1, 0 and 1. A value of 2 or -2 gives PARAMETER_ERROR.
                if ((frameRateIndex < -1))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                if ((frameRateIndex > 1))
                {
                    // An early return here does not undo the values already dispatched for
                    // lower-numbered inputs.
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // The index goes out under a path built from the product ID and the input number
                // as text.
                var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(new[] { ProductID, "EDID,FRAME_RATE", input.ToString() }), frameRateIndex);
                Dispatcher.Dispatch(apiData);
            }

            // Success means every parameter passed and was dispatched, including the case of no
            // parameters at all.
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
