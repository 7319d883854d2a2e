/*
 * Handles an output resolution command for one unit, with separate parsers for the LANLAREL, FDX
 * and MSD families chosen by the stored Model. The LANLAREL and FDX parsers range-check a
 * resolution index and turn it into a model-specific resolution object before dispatching it. The
 * MSD parser sends one resolution per output taken from consecutive parameters. Each parser
 * returns a result holding the original command string with PARAMETER_ERROR or Success.
 */
using BRIVIRIO.Command;
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetOutputResolutionResponse : IResponse
    {
        public string CommandFormat { get { return "@GOT"; } }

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

        public GetOutputResolutionResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        /// <summary>
        /// Unlisted models throw ArgumentException rather than producing a parameter error.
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
            // LANLAREL takes exactly two values: a group flag, then a resolution index.
            if (length != 2) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // group is parsed but only compared with 1; any other integer leaves the resolution
            // index unchanged.
            int group;
            if (!int.TryParse(parameters[0], out group)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            int value;
            if (!int.TryParse(parameters[1], out value)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            // Allowed values are 0 to 35 and 39 to 50, so 36, 37 and 38 are rejected. The range
            // checks run before the group override: group 1 with value 37 still fails, while group
            // 1 with 42 passes and becomes 0.
            if (value < 0) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (35 < value && value < 39) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (50 < value) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (group == 1) value = 0;

            // The checked index is turned into a resolution object for this model and then
            // dispatched to output 1.
            var resolution = FDXResolution.Create(Model, value);

            var path = BRIVIRIOAsidePath.CreatePath(ProductID, OutputTimingMenu.OutputResolution, 1);
            var api = new APIData(path, resolution);
            Dispatcher.Dispatch(api);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// Accepts two or three parameters: the output id, a frequency selector, and a resolution
        /// index whenever the frequency is not -2.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            System.Console.WriteLine("Response@GOT:" + brivirioCommand);
            var parameters = new string[256];
            var length = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            if (length != 2 && length != 3) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            int id;
            if (!int.TryParse(parameters[0], out id)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            int frequency;
            if (!int.TryParse(parameters[1], out frequency)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            bool isF1 = false;
            int value;
            // A frequency of -2 sets the value to -2 without reading a third parameter, so 5,-2 is
            // a complete command.
            if (frequency == -2)
            {
                value = -2;
            }
            else
            {
                // Otherwise the third value must be 0 to 35 or 39 to 66. isF1 is true only when
                // the frequency is exactly 1, so 5,1,40 gives true and 5,0,40 gives false.
                if (!int.TryParse(parameters[2], out value)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                if (value < 0) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                if (35 < value && value < 39) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                if (66 < value) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                if (frequency == 1) isF1 = true;
                else isF1 = false;
            }

            var resolution = FDX2Resolution.Create(Model, value, isF1);

            // The output id becomes the last path segment under OUTPUT_IMAGE/RESOLUTION.
            var path = BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "OUTPUT_IMAGE", "RESOLUTION", id.ToString() });
            var api = new APIData(path, resolution);
            Dispatcher.Dispatch(api);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// Treats each parameter as the resolution for the output at its 1-based position, so
        /// 10,12,14 sends 10 to output 1, 12 to output 2 and 14 to output 3. There is no range
        /// check here. A parse failure returns PARAMETER_ERROR after earlier outputs have already
        /// been dispatched, and an empty list dispatches nothing and returns Success.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            System.Console.WriteLine("Response@GOT:" + brivirioCommand);
            var parameters = new string[256];
            var length = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            for (var id = 1; id <= length; id++)
            {
                int value;
                if (!int.TryParse(parameters[id-1], out value)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

                var path = BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "OUTPUT_TIMING", "RESOLUTION", id.ToString() });
                Dispatcher.Dispatch(path, Resolution.Create(ProductModel.MSD_6208, value));
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
