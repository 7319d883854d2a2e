/*
 * Handles an output aspect command for one unit. Response chooses a parser by the stored Model,
 * and each parser checks the parameter count and the aspect range before dispatching an integer to
 * a model-specific path. The LANLAREL parser always targets output 1, while the FDX and MSD
 * parsers take an output id first and put it into the path. Nothing is dispatched unless every
 * check passes, and each result carries the original command string with PARAMETER_ERROR or
 * Success.
 */
using BRIVIRIO.Command;
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetOutputAspectResponse : IResponse
    {
        public string CommandFormat { get { return "@GUM"; } }

        public ProductModel Model { get; private set; }

        public string ProductID
        {
            get
            {
                return _ProductID;
            }
        }

        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        /// <summary>
        /// Copies the model and ID out of the unit once; Response routes on this stored Model.
        /// </summary>
        public GetOutputAspectResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        /// <summary>
        /// The LANLAREL, MSD and FDX families each have their own parser, and any model not listed
        /// throws ArgumentException.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;

            switch (Model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    result = ResponseInLANLAREL01UHD(brivirioCommand);
                    break;

                case ProductModel.MSD_6204:
                case ProductModel.MSD_6206:
                case ProductModel.MSD_6208A:
                case ProductModel.MSD_6214:
                    result = ResponseInMSD62Series(brivirioCommand);
                    break;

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

                default: throw new ArgumentException();
            }

            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            var parameters = new string[256];
            var length = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            System.Console.WriteLine(1);
            // LANLAREL takes a single aspect index with no output id, and it always targets output 1.
            if (length != 1) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            System.Console.WriteLine(2);

            // Despite its name, id holds the aspect index. It must lie in 0 to 6 and is sent as
            // the value for output 1.
            int id;
            if (!int.TryParse(parameters[0], out id)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            System.Console.WriteLine(3);
            if (id < 0) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (6 < id) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            System.Console.WriteLine(4);
            var api = new APIData(BRIVIRIOAsidePath.CreatePath(ProductID, OutputTimingMenu.OutputAspect, 1), id);
            Dispatcher.Dispatch(api);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// Takes an output id, then an aspect value that is either -2 or lies in 0 to 6. The id has
        /// no range check.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            var parameters = new string[256];
            var length = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            System.Console.WriteLine(1);
            if (length != 2) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            System.Console.WriteLine(2);

            int id;
            if (!int.TryParse(parameters[0], out id)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            int value;
            if (!int.TryParse(parameters[1], out value)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            System.Console.WriteLine(3);
            // A value of -2 skips the range check, so 3,-2 and 3,6 are accepted while 3,7 is
            // rejected.
            if (value != -2)
            {
                if (value < 0 || 6 < value) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            System.Console.WriteLine(4);
            // For output 3 the path is the product ID followed by OUTPUT_IMAGE, ASPECT_RATIO and
            // "3".
            var path = BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "OUTPUT_IMAGE", "ASPECT_RATIO", id.ToString() });
            var api = new APIData(path, value);
            Dispatcher.Dispatch(api);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// Uses the same parsing and range rule as the FDX parser, but sends the value to
        /// OUTPUT_TIMING/MONITOR_ASPECT. It dispatches through the path-and-value overload instead
        /// of building an APIData.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            var parameters = new string[256];
            var length = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            if (length != 2) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            int id;
            if (!int.TryParse(parameters[0], out id)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            int value;
            if (!int.TryParse(parameters[1], out value)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (value != -2)
            {
                if (value < 0 || 6 < value) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            var path = BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "OUTPUT_TIMING", "MONITOR_ASPECT", id.ToString() });
            Dispatcher.Dispatch(path, value);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
