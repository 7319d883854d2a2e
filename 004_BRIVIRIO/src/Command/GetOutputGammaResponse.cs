/*
 * Parses an output-gamma reply and dispatches one gamma value per output, numbered by field
 * position, under the IMAGE_EFFECT branch. The constructor stores the model and product ID from
 * the unit. Response routes the MSD models and throws ArgumentException for other models. Values
 * are dispatched as they validate, so outputs before a rejected field are already updated when
 * PARAMETER_ERROR returns.
 */
using BRIVIRIOAsidePath = BRIVIRIO.BRIVIRIOAsidePath;
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetOutputGammaResponse : IResponse
    {
        public ProductModel Model { get; private set; }


        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat
        {
            get
            {
                return "@GOB";
            }
        }

        public string ProductID
        {
            get
            {
                return this._ProductID;
            }
        }

        public GetOutputGammaResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult res = null;

            // Models other than these four MSD models throw ArgumentException.
            switch (this.Model)
            {
                case ProductModel.MSD6200:
                case ProductModel.MSD6100:
                case ProductModel.MSD6301:
                case ProductModel.MSD6300:
                    res = this.ResponseInMSD62Series(brivirioCommand);
                    break;

                default:

                    throw new ArgumentException();
            }

            return res;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            var parameters = new string[256];
            var paramCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);


            // The field at index num - 1 is the gamma value for output num. An empty reply yields
            // Success with no dispatch.
            for (int num = 1; num <= paramCount; num++)
            {
                int value;

                if (!int.TryParse(parameters[num - 1], out value))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // There is no -2 exception here: every value must be 1 to 30. For example "-2" is
                // rejected and "30" passes.
                if ( value < 1 || 30 < value)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // One entry per output under IMAGE_EFFECT, keyed by the output number.
                var path = BRIVIRIOAsidePath.CreatePath(new string[] { this.ProductID, "IMAGE_EFFECT", "OUTPUT_GAMMA", num.ToString() });

                this.Dispatcher.Dispatch(path, value);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
