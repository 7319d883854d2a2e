/*
 * Reads the parameters of an @GOC reply, which carry an output contrast as red, green and blue
 * channel values. It validates them and dispatches a single RGBColor under this product's ID.
 * Response selects a parser by the model stored at construction. LANLAREL_01 takes three channels
 * for output 1. FDX and MSD each take an input index plus three channels, but they write to
 * different path branches. All parsers check every field parses as an integer before any range
 * check, and return PARAMETER_ERROR on the first failure; models outside the three groups throw
 * ArgumentException.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetOutputContrastResponse : IResponse
    {
        public ProductModel Model { get; private set; }
        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }



        public string CommandFormat => "@GOC";

        public string ProductID => _ProductID;

        /// <summary>
        /// Copies the model and product ID from the unit and keeps the dispatcher used to publish
        /// the parsed color.
        /// </summary>
        public GetOutputContrastResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        /// <summary>
        /// Every case that does not throw assigns result, so the method never returns the initial
        /// null.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;

            switch (Model)
            {
                case ProductModel.MSD6012:
                case ProductModel.MSD6015:
                case ProductModel.MSD6022:
                case ProductModel.MSD6025:
                    result = ResponseInMSD62Series(brivirioCommand);
                    break;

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
                case ProductModel.FDX235:
                    result = ResponseInFDX2Series(brivirioCommand);
                    break;

                default:
                    // Unlisted models throw instead of returning an error code.
                    throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// The LANLAREL01 reply carries exactly three values with no input index: red, green and blue.
        /// Each must be an integer from 0 to 200 inclusive.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] parameters = new string[256];
            // Any count other than three is rejected before parsing.
            if (StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters) != 3)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            int red, green, blue;
            if (!Int32.TryParse(parameters[0], out red))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (!Int32.TryParse(parameters[1], out green))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (!Int32.TryParse(parameters[2], out blue))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // The range checks start only after all three channels have parsed, so a non-integer
            // in any position fails before any bound is tested. Here the lower bound is 0, so -2
            // is rejected, unlike the FDX and MSD parsers.
            if (red < 0)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (200 < red)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (green < 0)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (200 < green)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (blue < 0)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (200 < blue)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // The three channels are dispatched together as one RGBColor, not as three separate
            // values. For example, "100,150,200" stores RGBColor(100,150,200) at output 1.
            var color = new RGBColor(red, green, blue);
            var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(ProductID, OutputTimingMenu.OutputContrast, 1), color);
            Dispatcher.Dispatch(apiData);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            // The FDX format is four parameters: the input index, then red, green and blue.
            if (StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters) != 4)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            int input, red, green, blue;
            if (!Int32.TryParse(parameters[0], out input))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (!Int32.TryParse(parameters[1], out red))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (!Int32.TryParse(parameters[2], out green))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (!Int32.TryParse(parameters[3], out blue))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // Each channel is bounded from -2 to 200 inclusive. This is a range check rather than
            // a match on -2, so -1 also passes.
            if (red < -2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (200 < red)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (green < -2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (200 < green)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (blue < -2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (200 < blue)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // Example: "1,100,-2,200" builds RGBColor(100,-2,200) and dispatches it to
            // PICTURE_ADJUSTMENT/OUTPUT_CONTRAST/1. The input index only needs to parse as an
            // integer.
            var color = new RGBColor(red, green, blue);
            var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "PICTURE_ADJUSTMENT", "OUTPUT_CONTRAST", input.ToString() }), color);
            Dispatcher.Dispatch(apiData);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            // Unlike the MSD brightness and HDCP parsers, which loop over one value per output,
            // this MSD format is a fixed four parameters: an input index and one color.
            if (StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters) != 4)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            int input, red, green, blue;
            if (!Int32.TryParse(parameters[0], out input))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (!Int32.TryParse(parameters[1], out red))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (!Int32.TryParse(parameters[2], out green))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (!Int32.TryParse(parameters[3], out blue))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // The per-channel range is the same -2 to 200 inclusive as in the FDX parser.
            if (red < -2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (200 < red)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (green < -2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (200 < green)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (blue < -2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (200 < blue)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            var color = new RGBColor(red, green, blue);
            // MSD colors are stored under IMAGE_EFFECT rather than PICTURE_ADJUSTMENT. They are
            // sent through the path-and-value Dispatch overload instead of APIData.
            var path = BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "IMAGE_EFFECT", "OUTPUT_CONTRAST", input.ToString() });
            Dispatcher.Dispatch(path, color);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
