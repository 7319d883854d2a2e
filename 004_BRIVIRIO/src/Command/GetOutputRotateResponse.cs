/*
 * Reads an @GWR reply for LANLAREL_01 models. It maps the single integer to a Rotate enum value
 * and dispatches that value for output 1 under this product's ID. Any other model makes Response
 * throw ArgumentException.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetOutputRotateResponse : IResponse
    {
        public ProductModel Model { get; private set; }
        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat => "@GWR";

        public string ProductID => _ProductID;

        /// <summary>
        /// Copies the model and product ID from the unit and keeps the dispatcher used to publish
        /// the rotation.
        /// </summary>
        public GetOutputRotateResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;

            // Only the two LANLAREL_01 models are handled, and every other model throws.
            switch (Model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    result = ResponseInLANLAREL01UHD(brivirioCommand);
                    break;

                default:
                    throw new ArgumentException();
            }
            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] parameters = new string[256];

            var sendcount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            Console.WriteLine(1);
            // The reply must carry exactly one parameter.
            if (sendcount != 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            Console.WriteLine(2);
            if (!Int32.TryParse(parameters[0], out var level))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            Console.WriteLine(3);
            Rotate mode;
            // The codes 0 to 3 step through the rotations in quarter turns. For example, "2"
            // selects Rotate.Deg180, while "4" or "-1" returns PARAMETER_ERROR before anything is
            // dispatched.
            switch (level)
            {
                case 0: mode = Rotate.Deg0; break;
                case 1: mode = Rotate.Deg90; break;
                case 2: mode = Rotate.Deg180; break;
                case 3: mode = Rotate.Deg270; break;
                default: return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            Console.WriteLine(4);
            // The Rotate enum value, not the raw code, is stored on the output-1 path.
            var apiData = new APIData(OutputTimingMenu.OutputRotate.ToPath(ProductID, 1), mode);
            Dispatcher.Dispatch(apiData);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
