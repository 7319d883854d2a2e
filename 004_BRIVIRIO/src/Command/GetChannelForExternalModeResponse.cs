/*
 * Declares @GEC as its command format and, for the eight FDX models, parses each parameter as an
 * integer option for the input at that position. Each option that passes is sent to the Dispatcher
 * under a path built from the product ID and the input number. Every other model makes Response
 * throw ArgumentException.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetChannelForExternalModeResponse : IResponse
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
                return "@GEC";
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

        public GetChannelForExternalModeResponse(ProductModelUnit unit, Dispatcher dispatcher)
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

            // Only the FDX_S models reach the parser. The default branch throws, so result is
            // never returned as null.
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

            // Input numbers are 1-based and follow parameter order. Parameters ["2","-1"] send 2
            // to input 1 and -1 to input 2.
            for (int input = 1; input <= num; input++)
            {
                int index = input - 1;

                int option;

                if (!int.TryParse(parameterArray[index], out option))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Only a lower bound is checked. Any value from -1 up to the int limit passes: 0,
                // 5 or 1000 are accepted, while -2 is rejected.
                if ((option < -1))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(new[] { ProductID, "EDID,CH._FOR_EXTERNAL_MODE", input.ToString() }), option);
                // Dispatching happens inside the loop, before the next parameter is parsed. An
                // error on a later input leaves the earlier inputs already sent.
                Dispatcher.Dispatch(apiData);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
