/*
 * Handles the @GSL reply in two shapes. The LANLAREL models expect one value and store it through
 * AudioMenu.OutputLevel as output 1. The MSD models accept any number of values and store each
 * under AUDIO/OUTPUT_LEVEL with a 1-based index. Both paths accept -60 to 10 inclusive. Response
 * chooses the path from the model fixed at construction and throws ArgumentException for any other
 * model.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetOutputLevelResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat => "@GSL";
        public string ProductID => _ProductID;

        public GetOutputLevelResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            // Each model family has its own reply shape, so a new model must be placed in the
            // group whose parser matches its reply.
            switch (Model)
            {
                case ProductModel.LANLAREL_01HD:
                case ProductModel.LANLAREL_01TX:
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_02TX:
                    result = ResponseInLANLAREL01UHD(brivirioCommand);
                    break;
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

        /// <summary>
        /// LANLAREL family: exactly one value is required, from -60 to 10 inclusive, and it is stored as
        /// output 1.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] values = new string[256];
            var num = StringFormat.ConvertCommandToParameters(brivirioCommand, ref values);
            // A reply with zero or two values fails here, even when every value is in range.
            if (num != 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            int value;
            if (!int.TryParse(values[0], out value))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (value < -60)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (10 < value)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The path comes from AudioMenu.OutputLevel.ToPath with index 1, not from
            // BRIVIRIOAsidePath.CreatePath as in the MSD branch.
            var data = new APIData(AudioMenu.OutputLevel.ToPath(ProductID, 1), value);
            Dispatcher.Dispatch(data);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] values = new string[256];
            // An empty reply gives num 0, so the loop is skipped and Success is returned with
            // nothing stored.
            var num = StringFormat.ConvertCommandToParameters(brivirioCommand, ref values);
            for (var i = 1; i <= num; ++i)
            {
                int value;
                // Values are dispatched as they pass, so a bad value at position k leaves
                // positions 1 to k-1 already dispatched.
                if (!int.TryParse(values[i - 1], out value))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // These are the same limits as the LANLAREL branch: -60 and 10 pass, while -61 and
                // 11 fail.
                if (value < -60 || 10 < value)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // The 1-based loop index is the output number in the path.
                var apiDataPath = BRIVIRIOAsidePath.CreatePath(ProductID, "AUDIO", "OUTPUT_LEVEL", $"{ i }");
                Dispatcher.Dispatch(apiDataPath, value);
            }
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
