/*
 * Reads an auto-switching-off reply made of a priority followed by channel numbers, and dispatches
 * the channels together as one ChannelPriorityGroup. The constructor keeps the unit's model and
 * product ID. Response sends the MSD models to the parser and throws ArgumentException for the
 * rest. Unlike the per-channel replies, nothing is dispatched until every field has parsed, so a
 * bad field leaves no partial update.
 */
using System;
using System.Collections.Generic;

using BRIVIRIOAsidePath = BRIVIRIO.BRIVIRIOAsidePath;

using BRIVIRIOFlux;



namespace BRIVIRIO.Command
{
    public class GetAutoSwitchingOffResponse : IResponse
    {
        public ProductModel Model { get; private set; }


        private Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        public string CommandFormat
        {
            get
            {
                return "@GOF";
            }
        }

        public string ProductID
        {
            get
            {
                return this._ProductID;
            }
        }

        public GetAutoSwitchingOffResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }


        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {

            ReceivedBRIVIRIOCommandResult res = null;

            // Any model not listed here throws ArgumentException.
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

            // The first field is the priority level. Only its integer format is checked, not its
            // range, and it selects the path entry.
            if (!int.TryParse(parameters[0], out priority))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            var group = new List<int>();

            
            // Fields 1 to paramCount - 1 are channels, kept in their received order. For example
            // "2,3,5" gives priority 2 and channels [3, 5]. With only the priority present the
            // group is empty and is still dispatched.
            for (int num = 1; num <= paramCount - 1;  num++)
            {
                int channel;
               
                if (!int.TryParse(parameters[num], out channel))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                group.Add(channel);
            }

            // The priority is the last segment, so each priority level holds its own channel
            // group.
            var path = BRIVIRIOAsidePath.CreatePath(new string[] { this.ProductID, "OUTPUT_SETTING", "AUTO_SWITCHING_OFF", priority.ToString() });

            var data = new ChannelPriorityGroup(group);

            // The whole list goes out in a single Dispatch call carrying a ChannelPriorityGroup,
            // not one call per channel.
            this.Dispatcher.Dispatch(path, data);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
