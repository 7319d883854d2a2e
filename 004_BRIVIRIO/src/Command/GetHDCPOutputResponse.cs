/*
 * Reads the parameters of an @GEN reply, checks each HDCP output mode value and publishes it
 * through the Dispatcher under this product's ID. Response picks one parser from the model fixed
 * at construction. The MSD6012/6015/6022/6025 parser takes one value per output in order. The
 * LANLAREL_01 parser takes a single value for output 1. The FDX parser takes an input index
 * followed by one value. Each parser returns PARAMETER_ERROR at the first bad parameter, and in
 * the MSD loop any values already dispatched before that point are not undone.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    class GetHDCPOutputResponse : IResponse
    {
        /// <summary>
        /// Set once in the constructor, and the only thing Response uses to choose a parser.
        /// </summary>
        public ProductModel Model { get; private set; }
        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat => "@GEN";

        public string ProductID => _ProductID;

        /// <summary>
        /// Copies the model and product ID out of the unit and keeps the dispatcher that every
        /// parser publishes through.
        /// </summary>
        public GetHDCPOutputResponse(ProductModelUnit unit, Dispatcher dispatcher)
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
                    // Unlisted models throw instead of returning an error code, so this handler
                    // only works for the models named above.
                    throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// The LANLAREL01 reply is exactly one value, 0 or 1. It is stored as a plain int at
        /// OutputHDCPMode index 1, with no enum mapping.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            // ConvertCommandToParameters fills this buffer and returns a count, which is compared
            // against the exact number of parameters each format expects.
            string[] parameters = new string[256];

            var sendcount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            Console.WriteLine(1);
            if (sendcount != 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            Console.WriteLine(2);
            if (!Int32.TryParse(parameters[0], out var level))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            Console.WriteLine(3);
            // Only 0 and 1 pass here, while the FDX and MSD parsers also accept -2.
            if (level != 0 && level != 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            Console.WriteLine(4);
            // Example: the parameter "1" dispatches the integer 1 to the HDCP mode path of output
            // 1.
            var apiData = new APIData(OutputSettingMenu.OutputHDCPMode.ToPath(ProductID, 1), level);
            Dispatcher.Dispatch(apiData);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            // The FDX format is exactly two parameters: the input index, then the mode.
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
            // The accepted values are -2, 0 or 1. For example, "3,-2" stores -2 at
            // HDCP_OUTPUT_MODE/3, while "3,2" fails. The index only has to parse as an integer.
            if ((level != -2) && (level != 0 && level != 1))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "OUTPUT_SETTINGS", "HDCP_OUTPUT_MODE", input.ToString() }), level);
            Dispatcher.Dispatch(apiData);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            var sendcount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // Parameter i-1 becomes the value for output i, so "0,2,-2" dispatches 0, 2 and -2 to
            // outputs 1, 2 and 3. With no parameters the loop does not run and Success is
            // returned.
            for (var i = 1; i <= sendcount; i++)
            {
                if (!Int32.TryParse(parameters[i - 1], out var level))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // The accepted values are -2 or 0 to 2, a wider set than the FDX and LANLAREL
                // parsers accept.
                if (level != -2 && (level < 0 || 2 < level))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                var path = BRIVIRIOAsidePath.CreatePath(new string[] { ProductID, "OUTPUT_SETTINGS", "HDCP_OUTPUT_MODE", i.ToString() });
                // This call uses the path-and-value overload of Dispatch instead of wrapping the
                // pair in APIData.
                Dispatcher.Dispatch(path, level);
            }
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
