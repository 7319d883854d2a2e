/*
 * Validates a wipe color reply for MSD62-family models and dispatches one RGBColor. Response
 * checks the model stored at construction and throws for other models. ResponseInMSD62Series needs
 * exactly four parameters: a target number, then red, green and blue. IsBackgroundColor decides
 * which channel values are allowed, and the color goes under OUTPUT_SETTING/WIPE_COLOR indexed by
 * the target.
 */
using System;

namespace BRIVIRIO.Command
{
    public class GetWipeColorResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }
        public string CommandFormat => "@GWC";
        public string ProductID => _ProductID;

        public GetWipeColorResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            // Stays null only on the default branch, which throws, so a returned result is never
            // null.
            ReceivedBRIVIRIOCommandResult result = null;
            switch (Model)
            {
                case ProductModel.MSD6220:
                case ProductModel.MSD6420:
                case ProductModel.MSD6220_L:
                case ProductModel.MSD6420_L:
                    result = ResponseInMSD62Series(brivirioCommand);
                    break;

                default:
                    // Other models get an ArgumentException with no message instead of a result.
                    throw new ArgumentException();
            }

            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            int parameterCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // Any count other than four gives PARAMETER_ERROR before parsing, so a reply missing a
            // channel or with extra values is rejected outright.
            if (parameterCount != 4)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int target;
            if (!int.TryParse(parameters[0], out target))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int red;
            if (!int.TryParse(parameters[1], out red))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int green;
            if (!int.TryParse(parameters[2], out green))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int blue;
            if (!int.TryParse(parameters[3], out blue))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // All four values are parsed before any range check, and the target number itself is
            // never range-checked.
            if (IsBackgroundColor(red) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }


            if (IsBackgroundColor(green) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            if (IsBackgroundColor(blue) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }


            // Reached only when every channel has passed, so each component is between 0 and 255
            // or is -2. For input 1,255,0,-2 the color is (255, 0, -2).
            RGBColor color = new RGBColor(red, green, blue);

            string path = BRIVIRIOAsidePath.CreatePath(ProductID, "OUTPUT_SETTING", "WIPE_COLOR", target.ToString());
            // This is the only dispatch, so any rejected reply sends nothing.
            Dispatcher.Dispatch(path, color);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// Returns true for -2 or for 0 through 255, and false otherwise. For example, -1 and 256
        /// fail, while 0, 255 and -2 pass.
        /// </summary>
        private bool IsBackgroundColor(int value)
        {
            // This check comes first because -2 would otherwise fail the negative test below.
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
