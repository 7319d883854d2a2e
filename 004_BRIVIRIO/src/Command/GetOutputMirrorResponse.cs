/*
 * Reads an @GWM reply for LANLAREL_01 models. It turns the single integer into a Mirror enum value
 * and dispatches that value for output 1 under this product's ID. Any other model makes Response
 * throw ArgumentException.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetOutputMirrorResponse : IResponse
    {
        public ProductModel Model { get; private set; }
        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat => "@GWM";

        public string ProductID => _ProductID;

        /// <summary>
        /// Copies the model and product ID from the unit and keeps the dispatcher used to publish
        /// the mirror setting.
        /// </summary>
        public GetOutputMirrorResponse(ProductModelUnit unit, Dispatcher dispatcher)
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
            if (!Int32.TryParse(parameters[0], out var value))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            Console.WriteLine(3);
            Mirror mode;
            // The value 0 maps to Mirror.Off and 1 maps to Mirror.On. Any other integer returns
            // PARAMETER_ERROR, so mode is always assigned before it is used below.
            switch (value)
            {
                case 0: mode = Mirror.Off; break;
                case 1: mode = Mirror.On; break;

                default:
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            Console.WriteLine(4);
            // The Mirror enum value, not the raw integer, is what gets dispatched.
            var apiData = new APIData(OutputTimingMenu.OutputMirror.ToPath(ProductID, 1), mode);
            Dispatcher.Dispatch(apiData);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
