/*
 * Handles a test pattern command for one unit, choosing the LANLAREL, MSD or FDX parser from the
 * Model stored at construction. The LANLAREL and FDX parsers check a single pattern index and
 * dispatch it as an integer. The MSD parser reads mode and type pairs and dispatches a TestPattern
 * object for each output in turn. Each parser returns a result holding the original command string
 * with PARAMETER_ERROR or Success.
 */
using BRIVIRIO.Command;
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetTestPatternResponse : IResponse
    {
        public string CommandFormat { get { return "@GTP"; } }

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
        public GetTestPatternResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        /// <summary>
        /// Models outside the three listed families throw ArgumentException.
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
            // LANLAREL takes one value, named id here even though it is the pattern index sent as
            // the value for output 1.
            if (length != 1) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            int id;
            if (!int.TryParse(parameters[0], out id)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (id < 0) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            // LANLAREL accepts test pattern indexes 0 to 9 inclusive, applied to output 1 only.
            if (9 < id) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            var api = new APIData(BRIVIRIOAsidePath.CreatePath(ProductID, OutputTimingMenu.TestPattern, 1), id);
            Dispatcher.Dispatch(api);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// Takes an output id, then a pattern value that is either -2 or lies in 0 to 9. The id has
        /// no range check.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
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
                if (value < 0 || 9 < value) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // For output 2 with value 5, the value 5 is sent to the product ID, OUTPUT_IMAGE,
            // TEST_PATTERN, "2" path.
            var path = BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "OUTPUT_IMAGE", "TEST_PATTERN", id.ToString() });
            var api = new APIData(path, value);
            Dispatcher.Dispatch(api);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            var parameters = new string[256];
            var length = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // Parameters come in mode/type pairs, one pair per output in order. length/2 uses
            // integer division, so five parameters cover outputs 1 and 2 and the fifth is ignored.
            for(var id=1; id <= length/2; id++)
            {
                int mode;
                if (!int.TryParse(parameters[(id-1) * 2], out mode)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                // mode must lie in 0 to 17.
                if ( mode <0 || 17 < mode) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

                int type;
                if (!int.TryParse(parameters[(id - 1) * 2 + 1], out type)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                if (type < 0 && type < 10) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

                var path = BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "OUTPUT_TIMING", "TEST_PATTERN", id.ToString() });
                // Each pair becomes a TestPattern sent to OUTPUT_TIMING/TEST_PATTERN for its
                // output. A failure in a later pair returns PARAMETER_ERROR after earlier pairs
                // have been dispatched, and fewer than two parameters dispatch nothing and return
                // Success.
                Dispatcher.Dispatch(path, new TestPattern(mode,type));
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
