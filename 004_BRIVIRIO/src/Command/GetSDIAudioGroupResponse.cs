/*
 * Parses an SDI audio-group reply made of video and audio group pairs, one pair per input, and
 * dispatches each pair as an SDIAudioGroup. The constructor keeps the unit's model and product ID.
 * Response handles only the FDX S-series models and throws ArgumentException for any other model.
 * Pairs are dispatched one at a time, so a bad pair returns PARAMETER_ERROR after the earlier
 * inputs have been dispatched.
 */
using BRIVIRIOAsidePath = BRIVIRIO.BRIVIRIOAsidePath;
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.Command
{
    public class GetSDIAudioGroupResponse : IResponse
    {

        public ProductModel Model { get; private set; }

        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat
        {
            get
            {
                return "@GAG";
            }
        }

        public string ProductID
        {
            get
            {
                return this._ProductID;
            }
        }

        public GetSDIAudioGroupResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {


            ReceivedBRIVIRIOCommandResult res = null;


            // Only the FDX S-series variants listed are supported; any other model throws
            // ArgumentException.
            switch (this.Model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    res = this.ResponseInFDX2Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }

            return res;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            var parameters = new string[256];
            var paramCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);

            // Fields are read two at a time, so paramCount / 2 is the number of inputs. An odd
            // trailing field is never read; for example five fields give two inputs.
            for (int num = 1; num <= paramCount / 2; num++)
            {
                int index = num - 1;

                int video;

                // Input num reads its video group from field 2 × (num - 1) and its audio group
                // from the field after it. For example input 2 reads fields 2 and 3.
                if (!int.TryParse(parameters[index * 2], out video))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // -1 skips the range check; any other video group must be 1 to 4.
                if (video != -1)
                {

                    if (!(1 <= video && video <= 4))
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }

                }

                int audio;

                if (!int.TryParse(parameters[index * 2 + 1], out audio))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // The audio group follows the same rule as the video group: -1, or 1 to 4.
                if (audio != -1)
                {
                    if (!(1 <= audio && audio <= 4))
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }
                }

                // Both groups are dispatched together as one SDIAudioGroup in APIData, keyed by
                // the input number.
                var data = new APIData(BRIVIRIOAsidePath.CreatePath(new string[] { this.ProductID, "INPUT_SETTINGS", "SDI_AUDIO_GROUP", num.ToString() }), new SDIAudioGroup(video, audio));

                this.Dispatcher.Dispatch(data);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

    }
}
