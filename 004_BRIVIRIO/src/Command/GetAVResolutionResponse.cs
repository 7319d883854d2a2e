/*
 * Declares @GHF as its command format and turns each command parameter into an AV resolution type
 * index for the input at that position, passing each valid one to the Dispatcher under an EDID
 * path. Response accepts only the four MSD62 models and forwards to ResponseInMSD62Series. That
 * method validates and dispatches one input at a time.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetAVResolutionResponse : IResponse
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
                return "@GHF";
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

        public GetAVResolutionResponse(ProductModelUnit unit, Dispatcher dispatcher)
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

            // Any model outside the four MSD62 cases throws an ArgumentException with no message,
            // so result is never returned as null.
            switch (Model)
            {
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
        /// MSD62SeriesŔs¤ďĆ¸l
        /// </summary>
        /// <param name="brivirioCommand"></param>
        /// <returns></returns>
        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameterArray = new string[256];
            // Parameter i goes to input i+1. A command that yields zero parameters dispatches
            // nothing and still returns Success.
            int num = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameterArray);

            for (int input = 1; input <= num; input++)
            {
                int typeIndex;

                if (!int.TryParse(parameterArray[input - 1], out typeIndex))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Accepted indices are 0 through 6, plus 9. For example, 7, 8 or -1 gives
                // PARAMETER_ERROR.
                var condition0 = (0 <= typeIndex) && (typeIndex <= 6);
                var condition1 = (typeIndex == 9);

                if (!condition0 && !condition1)
                {
                    // An early return here leaves the earlier inputs already dispatched. A bad
                    // third parameter still leaves inputs 1 and 2 sent.
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(new[] { ProductID, "EDID", "AV_RESOLUTION", input.ToString() }), typeIndex);
                Dispatcher.Dispatch(apiData);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
