/*
 * Handles the @GLO lip-sync reply for three model families, chosen from the model fixed at
 * construction. LANLAREL models take one value from 0 to 16, stored as output 1. MSD models take a
 * list stored under AUDIO/OUTPUT_LIP_SYNC by position. FDX models take a list whose first
 * Model.Output() entries go to OUTPUT_AUDIO_SETTINGS and whose remaining entries go to AUDIO_BOARD
 * under a remapped number. Both list paths accept -2 or 0 to 256, and other models throw
 * ArgumentException.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetOutputLipSyncResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat => "@GLO";
        public string ProductID => _ProductID;

        public GetOutputLipSyncResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            // Three families share one command but have different reply layouts, so each family
            // has its own parser.
            switch (Model)
            {
                case ProductModel.LANLAREL_01HD:
                case ProductModel.LANLAREL_01TX:
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_02TX:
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
        /// LANLAREL family: the reply must carry exactly one value, from 0 to 16 inclusive. It is always
        /// stored as output 1.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] values = new string[256];
            var num = StringFormat.ConvertCommandToParameters(brivirioCommand, ref values);
            // Zero or several values are rejected before any parsing.
            if (num != 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            int value;
            if (!int.TryParse(values[0], out value))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (value < 0)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (16 < value)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The path comes from AudioMenu.OutputLipSync.ToPath, so the index is fixed at 1.
            var data = new APIData(AudioMenu.OutputLipSync.ToPath(ProductID, 1), value);
            Dispatcher.Dispatch(data);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] values = new string[256];
            // An empty list gives num 0 and returns Success without dispatching anything.
            var num = StringFormat.ConvertCommandToParameters(brivirioCommand, ref values);
            for (var i = 1; i <= num; ++i)
            {
                int value;
                // Entries are dispatched as they pass, so a failure at position k leaves positions
                // 1 to k-1 already dispatched.
                if (!int.TryParse(values[i - 1], out value))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // -2 skips the range check; any other value must lie in 0 to 256 inclusive, so 256
                // passes and 257 fails.
                if (value != -2)
                {
                    if (value < 0 || 256 < value)
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }
                }
                var apiDataPath = string.Empty;
                // Positions up to the model's output count map straight onto OUTPUT_AUDIO_SETTINGS
                // with the same index.
                if (i <= Model.Output())
                {
                    apiDataPath = BRIVIRIOAsidePath.CreatePath(ProductID, "OUTPUT_AUDIO_SETTINGS", "OUTPUT_LIP_SYNC", $"{ i }");
                }
                else
                {
                    // tmp starts again at 1 for the first entry past the output count.
                    var tmp = i - Model.Output();
                    // Dividing by 12.0 forces floating division, and Math.Floor rounds down, so
                    // every block of 12 entries is shifted 20 further along. tmp 1 to 12 give 1 to
                    // 12, tmp 13 gives 20+13 = 33, tmp 24 gives 44, and tmp 25 gives 40+25 = 65.
                    // Block k, counted from 0, therefore lands on 32k+1 to 32k+12.
                    var paramNumber = (int)(Math.Floor((tmp - 1) / 12.0) * 20 + tmp);
                    apiDataPath = BRIVIRIOAsidePath.CreatePath(ProductID, "AUDIO_BOARD", "OUTPUT_LIP_SYNC", $"{ paramNumber }");
                }
                var data = new APIData(apiDataPath, value);
                Dispatcher.Dispatch(data);
            }
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] values = new string[256];
            var num = StringFormat.ConvertCommandToParameters(brivirioCommand, ref values);
            for (var i = 1; i <= num; ++i)
            {
                int value;
                // A non-integer entry stops the loop after earlier entries were already
                // dispatched.
                if (!int.TryParse(values[i - 1], out value))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // This branch uses the same -2 exception and the same 0 to 256 range as the FDX
                // branch.
                if (value != -2)
                {
                    if (value < 0 || 256 < value)
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }
                }
                // MSD entries are not remapped; every entry i goes to AUDIO/OUTPUT_LIP_SYNC/i.
                var apiDataPath = BRIVIRIOAsidePath.CreatePath(ProductID, "AUDIO", "OUTPUT_LIP_SYNC", $"{ i }");
                Dispatcher.Dispatch(apiDataPath, value);
            }
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
