/*
 * Reads the parameters of an @GOB reply, checks the output brightness values against ranges that
 * depend on the model, and dispatches them under this product's ID. Response chooses a parser from
 * the model set at construction. LANLAREL_01 stores one level at output 1, FDX stores one level at
 * a given input index, and MSD stores one level per output in order. A failed parse or range check
 * returns PARAMETER_ERROR, and any other model throws ArgumentException.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetOutputBrightnessResponse : IResponse
    {
        public ProductModel Model { get; private set; }
        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }


        public string CommandFormat => "@GOB";

        public string ProductID => _ProductID;

        public GetOutputBrightnessResponse(ProductModelUnit unit, Dispatcher dispatcher)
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
        /// The LANLAREL01 reply is exactly one level from 80 to 120 inclusive. It is always stored at
        /// output index 1.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] parameters = new string[256];
            // Any count other than one, including zero, is rejected before parsing.
            if (StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters) != 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (!Int32.TryParse(parameters[0], out var level))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (level < 80)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (120 < level)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // The path is built from the menu item and output 1 through a CreatePath overload,
            // rather than from the string segments the other two parsers use.
            var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(ProductID, OutputTimingMenu.OutputBrightness, 1), level);
            Dispatcher.Dispatch(apiData);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            // The FDX format is exactly two parameters: the input index, then the level.
            if (StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters) != 2)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (!Int32.TryParse(parameters[0], out var input))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (!Int32.TryParse(parameters[1], out var level))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // The accepted values are -2 or 80 to 120 inclusive. For example, "2,100" stores 100
            // at PICTURE_ADJUSTMENT/OUTPUT_BRIGHTNESS/2, while "2,79" fails.
            if ((level != -2) && (level < 80 || 120 < level))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "PICTURE_ADJUSTMENT", "OUTPUT_BRIGHTNESS", input.ToString() }), level);
            Dispatcher.Dispatch(apiData);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            var sendcount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // Parameter i-1 is the level for output i. With zero parameters nothing is dispatched
            // and Success is returned.
            for (var i = 1; i <= sendcount; i++)
            {
                if (!Int32.TryParse(parameters[i - 1], out var level))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // The MSD range is only 100 to 105, and -2 is not accepted, unlike the MSD HDCP
                // parser. For example, "100,106" dispatches 100 to output 1 and then fails on 106.
                if (level < 100 || 105 < level)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // MSD levels are stored under IMAGE_EFFECT, while FDX levels are stored under
                // PICTURE_ADJUSTMENT.
                var path = BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "IMAGE_EFFECT", "OUTPUT_BRIGHTNESS", i.ToString() });
                Dispatcher.Dispatch(path, level);
            }
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
