/*
 * Reads an auto-switching-on reply, which carries a priority and then a list of channels, and
 * dispatches the channels as one ChannelPriorityGroup under a path keyed by that priority. The
 * constructor stores the model and product ID taken from the unit. Response handles the MSD models
 * and throws ArgumentException otherwise. Every field is parsed before the single dispatch, so an
 * invalid field returns PARAMETER_ERROR with no update made.
 */
using System;
using System.Collections.Generic;

using BRIVIRIOAsidePath = BRIVIRIO.BRIVIRIOAsidePath;

using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    public class GetAutoSwitchingOnResponse : IResponse
    {
        public ProductModel Model { get; private set; }


        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat
        {
            get
            {
                return "@GAU";
            }
        }

        public string ProductID
        {
            get
            {
                return this._ProductID;
            }
        }

        public GetAutoSwitchingOnResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }


        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {

            ReceivedBRIVIRIOCommandResult res = null;

            // Models outside the four MSD cases throw ArgumentException.
            switch (this.Model)
            {
                case ProductModel.MSD6200:
                case ProductModel.MSD6100:
                case ProductModel.MSD6301:
                case ProductModel.MSD6300:
                    res = this.ResponseInMSD62Series(brivirioCommand);
                    break;

                default:

                    throw new ArgumentException();
            }

            return res;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            var parameters = new string[256];
            var paramCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);


            int priority;

            // Field 0 is the priority. It must parse as an int, but its value is not
            // range-checked.
            if (!int.TryParse(parameters[0], out priority))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            var group = new List<int>();


            // Channels start at field 1. For example "1,4,2,7" gives priority 1 and channels [4,
            // 2, 7] in that order. A reply holding only a priority yields an empty group that is
            // still dispatched.
            for (int num = 1; num <= paramCount - 1; num++)
            {
                int channel;

                if (!int.TryParse(parameters[num], out channel))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                group.Add(channel);
            }

            // Each priority level is a separate path entry under AUTO_SWITCHING_ON.
            var path = BRIVIRIOAsidePath.CreatePath(new string[] { this.ProductID, "OUTPUT_SETTING", "AUTO_SWITCHING_ON", priority.ToString() });

            var data = new ChannelPriorityGroup(group);

            // One Dispatch call carries the whole group.
            this.Dispatcher.Dispatch(path, data);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
