/*
 * Handles the @GAM mute reply for LANLAREL, FDX and MSD models, chosen from the model fixed at
 * construction; other models throw ArgumentException. LANLAREL takes exactly one value, stored as
 * output 1 through AudioMenu.OutputMute. FDX and MSD take a list and store entry i under
 * OUTPUT_AUDIO_SETTINGS/OUTPUT_MUTE or AUDIO/OUTPUT_MUTE with index i. Every path returns
 * PARAMETER_ERROR at the first value that is not an integer or not allowed.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetOutputMuteResponse : IResponse
    {
        public ProductModel Model { get; private set; }

        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat => "@GAM";
        public string ProductID => _ProductID;

        public GetOutputMuteResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            // A model listed in more than one group would only reach the first matching case, so
            // each model belongs in exactly one group.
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
        /// LANLAREL family: exactly one value is required. Only 0 or 1 are accepted, and the value is
        /// stored as output 1.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] values = new string[256];
            var num = StringFormat.ConvertCommandToParameters(brivirioCommand, ref values);
            // A reply with zero or several values is rejected before parsing.
            if (num != 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            int value;
            if (!int.TryParse(values[0], out value))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // -2 is not accepted here, unlike the FDX and MSD lists; only 0 and 1 pass.
            if (value != 0 && value != 1)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The path comes from AudioMenu.OutputMute.ToPath with index 1, not from
            // BRIVIRIOAsidePath.CreatePath.
            var data = new APIData(AudioMenu.OutputMute.ToPath(ProductID, 1), value);
            Dispatcher.Dispatch(data);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] values = new string[256];
            // An empty list gives num 0 and returns Success with nothing dispatched.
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
                // The allowed values are -2, 0 and 1; anything else, such as 2 or -1, stops the
                // loop.
                if (value != -2 && value != 0 && value != 1)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Unlike the lip-sync handler, FDX mute entries are never remapped; entry i is
                // always stored as OUTPUT_AUDIO_SETTINGS/OUTPUT_MUTE/i, whatever the model's
                // output count.
                var apiDataPath = BRIVIRIOAsidePath.CreatePath(ProductID, "OUTPUT_AUDIO_SETTINGS", "OUTPUT_MUTE", $"{ i }");
                var data = new APIData(apiDataPath, value);
                Dispatcher.Dispatch(data);
            }
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] values = new string[256];
            // An empty list gives num 0 and returns Success with nothing dispatched.
            var num = StringFormat.ConvertCommandToParameters(brivirioCommand, ref values);
            for (var i = 1; i <= num; ++i)
            {
                int value;
                // Earlier entries stay dispatched when a later one fails.
                if (!int.TryParse(values[i - 1], out value))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // This branch uses the same three allowed values as the FDX branch: -2, 0 and 1.
                if (value != -2 && value != 0 && value != 1)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Entry i is stored as AUDIO/OUTPUT_MUTE/i.
                var apiDataPath = BRIVIRIOAsidePath.CreatePath(ProductID, "AUDIO", "OUTPUT_MUTE", $"{ i }");
                var data = new APIData(apiDataPath, value);
                Dispatcher.Dispatch(data);
            }
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
