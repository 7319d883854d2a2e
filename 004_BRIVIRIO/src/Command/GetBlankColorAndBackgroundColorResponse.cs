/*
 * Handles a blank and background colour command for one product unit by parsing its parameters,
 * checking each colour channel and sending the resulting colours through the dispatcher. Response
 * picks a model-specific parser from the Model stored at construction. Both parsers follow the
 * same order: parse, range-check, build a path, dispatch, then return a result that carries the
 * original command string with either PARAMETER_ERROR or Success. Every check finishes before
 * anything is dispatched, so a rejected command changes nothing. The two range helpers accept the
 * same set of values for every channel.
 */
using BRIVIRIO.Command;
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// Each instance is bound to a single unit and dispatcher, since every backing property is set
    /// only in the constructor.
    /// </summary>
    public class GetBlankColorAndBackgroundColorResponse : IResponse
    {
        public string CommandFormat { get { return "@GBC"; } }

        public ProductModel Model { get; private set; }

        public string ProductID
        {
            get
            {
                return _ProductID;
            }
        }

        /// <summary>
        /// Private and assigned only in the constructor; every accepted command leaves through this
        /// dispatcher.
        /// </summary>
        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        /// <summary>
        /// Copies the model and ID out of the unit once, so routing and path building later use
        /// these stored values rather than the unit.
        /// </summary>
        public GetBlankColorAndBackgroundColorResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        /// <summary>
        /// Both LANLAREL models share one parser and all eight FDX models share another; any other
        /// model throws ArgumentException instead of returning a parameter error.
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
            // The parser fills this 256-slot buffer, and its return value is taken as the
            // parameter count that the next line checks before any slot is indexed.
            var parameters = new string[256];
            var length = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // LANLAREL takes exactly six values: R1,G1,B1 for blank and R2,G2,B2 for background.
            if (length != 6) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // Each of the six values must parse as an int before any range check runs, and the
            // first failure returns PARAMETER_ERROR with the untouched command string.
            int valueR1;
            if (!int.TryParse(parameters[0], out valueR1)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            int valueG1;
            if (!int.TryParse(parameters[1], out valueG1)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            int valueB1;
            if (!int.TryParse(parameters[2], out valueB1)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            int valueR2;
            if (!int.TryParse(parameters[3], out valueR2)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            int valueG2;
            if (!int.TryParse(parameters[4], out valueG2)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            int valueB2;
            if (!int.TryParse(parameters[5], out valueB2)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // Each channel must be -2 or lie in 0 to 255. For example 10,20,30,-2,0,255 passes
            // every check, while 256 or -1 in any position is rejected.
            if (!IsBlankColor(valueR1)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (!IsBlankColor(valueG1)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (!IsBlankColor(valueB1)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (!IsBackgroundColor(valueR2)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (!IsBackgroundColor(valueG2)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (!IsBackgroundColor(valueB2)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            var rgb1 = new RGBColor(valueR1, valueG1, valueB1);
            var rgb2 = new RGBColor(valueR2, valueG2, valueB2);

            // Both paths target output 1, with the blank colour sent to the BlankColor menu entry
            // and the background colour to BackgoundColor.
            var path1 = BRIVIRIOAsidePath.CreatePath(ProductID, OutputTimingMenu.BlankColor, 1);
            var path2 = BRIVIRIOAsidePath.CreatePath(ProductID, OutputTimingMenu.BackgoundColor, 1);
            var api1 = new APIData(path1, rgb1);
            var api2 = new APIData(path2, rgb2);

            // Blank is dispatched before background, and both are dispatched only after every
            // parse and range check has passed.
            Dispatcher.Dispatch(api1);
            Dispatcher.Dispatch(api2);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// Expects an output id first, then the blank triple and the background triple. The id has
        /// no range check and goes into the path as text.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            var parameters = new string[256];
            var length = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // FDX2 takes seven values: an output id, then the same two colour triples as LANLAREL.
            if (length != 7) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            int id;
            if (!int.TryParse(parameters[0], out id)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            int valueR1;
            if (!int.TryParse(parameters[1], out valueR1)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            int valueG1;
            if (!int.TryParse(parameters[2], out valueG1)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            int valueB1;
            if (!int.TryParse(parameters[3], out valueB1)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            int valueR2;
            if (!int.TryParse(parameters[4], out valueR2)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            int valueG2;
            if (!int.TryParse(parameters[5], out valueG2)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            int valueB2;
            if (!int.TryParse(parameters[6], out valueB2)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (!IsBlankColor(valueR1)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (!IsBlankColor(valueG1)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (!IsBlankColor(valueB1)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (!IsBackgroundColor(valueR2)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (!IsBackgroundColor(valueG2)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (!IsBackgroundColor(valueB2)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // Only the background triple is turned into a colour and dispatched; the blank triple
            // is parsed and range-checked but not sent.
            var rgb = new RGBColor(valueR2,valueG2,valueB2);
            // The path segments are the product ID, OUTPUT_IMAGE, BACKGROUND_COLOR and the id, so
            // an id of 3 gives a final segment of "3".
            var apiPath = BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "OUTPUT_IMAGE", "BACKGROUND_COLOR", id.ToString()});
            var api = new APIData(apiPath, rgb);

            Dispatcher.Dispatch(api);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// Accepts -2 as well as 0 to 255, and rejects every other negative value and anything
        /// above 255. IsBackgroundColor applies exactly the same rule.
        /// </summary>
        private bool IsBlankColor(int value)
        {
            if (value == -2) return true;
            if (value < 0) return false;
            if (255 < value) return false;
            return true;
        }

        private bool IsBackgroundColor(int value)
        {
            if (value == -2) return true;
            if (value < 0) return false;
            if (255 < value) return false;
            return true;
        }
    }
}
