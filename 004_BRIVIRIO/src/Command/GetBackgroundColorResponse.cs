/*
 * Handles the @GBC reply for the MSD models. The reply must hold exactly four integers: a set
 * number followed by red, green and blue. The three color parts are validated by
 * IsBackgroundColor, and then one RGBColor is dispatched under OUTPUT_TIMING/BACKGROUND_COLOR/<set
 * number>. Any failure returns PARAMETER_ERROR before anything is dispatched, unlike the
 * per-output list handlers. Unsupported models throw ArgumentException.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetBackgroundColorResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat => "@GBC";
        public string ProductID => _ProductID;

        public GetBackgroundColorResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            // Model is fixed at construction, so only the listed MSD models reach the parser and
            // any other model throws.
            switch (Model)
            {
                case ProductModel.MSD_62S:
                case ProductModel.MSD_64S:
                case ProductModel.MSD_64TX:
                case ProductModel.MSD_65R:
                case ProductModel.MSD_65T:
                    result = ResponseInMSD62Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] values = new string[256];

            var num = StringFormat.ConvertCommandToParameters(brivirioCommand, ref values);
            // Exactly four parameters are needed; a reply with three or five fails before any
            // parsing.
            if (num != 4)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            int setNo;
            // The set number is only checked to be an integer, and it is used as the path index as
            // given.
            if (!int.TryParse(values[0], out setNo))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            int red;
            if (!int.TryParse(values[1], out red))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            int green;
            if (!int.TryParse(values[2], out green))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            int blue;
            if (!int.TryParse(values[3], out blue))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // All four parses run before any range check, so a non-numeric blue gives the same
            // PARAMETER_ERROR as an out-of-range red. Nothing is dispatched until every check has
            // passed.
            if (!IsBackgroundColor(red))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (!IsBackgroundColor(green))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (!IsBackgroundColor(blue))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            var color = new RGBColor(red, green, blue);
            var path = BRIVIRIOAsidePath.CreatePath(ProductID, "OUTPUT_TIMING", "BACKGROUND_COLOR", $"{ setNo }");
            var data = new APIData(path, color);
            Dispatcher.Dispatch(data);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// Accepts 0 to 255 inclusive plus the single value -2; for example -2 returns true, -1
        /// false, 255 true and 256 false.
        /// </summary>
        private bool IsBackgroundColor(int value)
        {
            // -2 is tested first because the negative check below would otherwise reject it.
            if (value == -2)
            {
                return true;
            }

            if (value < 0)
            {
                return false;
            }

            if (255 < value)
            {
                return false;
            }
            return true;
        }
    }
}
