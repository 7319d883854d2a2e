/*
 * Validates an aspect-process reply and hands its value to the Dispatcher under a path built from
 * the product ID and the reply's number. The constructor copies the model and product ID out of
 * the unit once, so later changes to the unit are not seen. Response picks a parser by model. The
 * MSD parser splits the string with StringFormat.ConvertCommandToParameters, checks both fields
 * and dispatches exactly once. A rejected input returns a PARAMETER_ERROR result and dispatches
 * nothing.
 */
using System;

using BRIVIRIOAsidePath = BRIVIRIO.BRIVIRIOAsidePath;

using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetAspectProcessResponse : IResponse
    {

        public ProductModel Model { get; private set; }

        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat
        {
            get
            {
                return "@GAR";
            }
        }

        public string ProductID
        {
            get
            {
                return this._ProductID;
            }
        }

        public GetAspectProcessResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {


            ReceivedBRIVIRIOCommandResult res = null;


            // Only the four MSD models listed have a parser; any other model throws
            // ArgumentException instead of returning an error result.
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

            // Exactly two fields are accepted: the aspect-process number first, then its value.
            if (paramCount != 2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int num;

            if (!int.TryParse(parameters[0], out num))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int value;

            if (!int.TryParse(parameters[1], out value))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // -2 passes without a range check; any other value must be 0 or 1. For example "3,1"
            // dispatches 1 for number 3, and "3,2" is rejected.
            if(value != -2)
            {
                if(value < 0 || 1 < value)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
            }
            
            // The parsed number is the last path segment, so each aspect-process number has its
            // own entry.
            var path = BRIVIRIOAsidePath.CreatePath(new string[] { this.ProductID, "OUTPUT_TIMING", "ASPECT_PROCESS", num.ToString()});

            this.Dispatcher.Dispatch(path, value);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
