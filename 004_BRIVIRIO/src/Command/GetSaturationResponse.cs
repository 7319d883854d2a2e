/*
 * Handles saturation commands for one unit through two handlers with different command formats.
 * The first handler covers the LANLAREL models, and the second covers the MSD and FDX models. Both
 * follow the same flow: Response picks a parser from the Model stored at construction, and the
 * parser checks the count and range, dispatches the value to a saturation path, and returns a
 * result holding the original command string with PARAMETER_ERROR or Success. Models outside a
 * handler's switch throw ArgumentException.
 */
using BRIVIRIO.Command;
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetSaturationResponse : IResponse
    {
        public string CommandFormat { get { return "@GSR"; } }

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
        /// Copies the model and ID out of the unit once; routing uses these stored values.
        /// </summary>
        public GetSaturationResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        /// <summary>
        /// Any model outside the LANLAREL family throws ArgumentException rather than returning a
        /// parameter error, so callers must only route this command to supported units.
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

                default: throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// Takes exactly one value in 0 to 200 and writes it to the input saturation path for index
        /// 1, built by the InputSaturation menu entry's path helper.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            var parameters = new string[256];
            var length = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            if (length != 1) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            int value;
            if (!int.TryParse(parameters[0], out value)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (value < 0) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (200 < value) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            var api = new APIData(InputTimingMenu.InputSaturation.ToPath(ProductID,1), value);
            Dispatcher.Dispatch(api);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }

    /// <summary>
    /// Covers the MSD and FDX models, which the handler above rejects. This handler rejects the
    /// LANLAREL models in turn.
    /// </summary>
    public class GetSaturationResponse2 : IResponse
    {
        public string CommandFormat { get { return "@GST"; } }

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

        public GetSaturationResponse2(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        /// <summary>
        /// Routes the four MSD models and the eight FDX models to their parsers, and throws
        /// ArgumentException for every other model.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;

            switch (Model)
            {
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

        /// <summary>
        /// Takes an output id and a value. -3 and -1 are accepted alongside 0 to 200, so 2,-1
        /// passes while 2,-2 and 2,201 fail.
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
            if (value != -3 && value != -1)
            {
                if (value < 0 || 200 < value) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The path is the product ID followed by PICTURE_ADJUSTMENT, INPUT_SATURATION and the
            // id as text.
            var path = BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "PICTURE_ADJUSTMENT", "INPUT_SATURATION", id.ToString() });
            var api = new APIData(path, value);
            Dispatcher.Dispatch(api);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// Takes one value per input, matched by 1-based position, and each value must lie in 0 to
        /// 200 with no exception for -1 or -3. Unlike the FDX parser, the parameter count is not
        /// fixed.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            var parameters = new string[256];
            var length = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            for (var id=1; id<=length; id++)
            {
                int value;
                if (!int.TryParse(parameters[id-1], out value)) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                // A bad value stops the loop with PARAMETER_ERROR, but values before it have
                // already been dispatched. For example, 50,300 sends 50 to input 1 and then fails.
                if (value < 0 || 200 < value) return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

                // MSD saturation goes under IMAGE_EFFECT rather than the PICTURE_ADJUSTMENT
                // segment used by the FDX parser.
                var path = BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "IMAGE_EFFECT", "INPUT_SATURATION", id.ToString() });
                Dispatcher.Dispatch(path, value);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
