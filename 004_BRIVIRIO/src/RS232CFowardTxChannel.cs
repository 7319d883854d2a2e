/*
 * Holds a list of output channel numbers for RS-232C forwarding, builds the store node for it and
 * formats the list for display. The value enumerates its channels in insertion order.
 * ConvertToString reads them through that enumeration, and ToString reads the list directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO
{
    public class RS232CFowardTxChannel : IEnumerable<int>
    {
        private List<int> Channels { get; set; }

        /// <summary>
        /// Copies the given list into a new one, so later changes to the caller's list do not reach
        /// this value; null gives an empty channel list.
        /// </summary>
        public RS232CFowardTxChannel(List<int> channels = null)
        {
            this.Channels = new List<int>();
            if (channels != null)
            {
                this.Channels.AddRange(channels);
            }
        }

        /// <summary>
        /// Supports the same four N_ models as the receive channel. The single child "1" under
        /// "FWD_TX_CH" defaults to an empty channel list, with separate instances for the virtual
        /// and default values.
        /// </summary>
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;
            switch (model)
            {
                case ProductModel.N_EOS_5:
                case ProductModel.N_FX20:
                case ProductModel.N_FDX:
                case ProductModel.N_FORmobile:
                    node = new StoreNode("FWD_TX_CH",
                        predicate: null,
                        defaultValue: null,
                        virtualValue: null,
                        toValueFunction: null);

                    for (int index = 1; index <= 1; ++index)
                    {
                        var childNode = new StoreNode(index.ToString(),
                            virtualValue: GetDefaultValue(),
                            predicate: IsValidValue,
                            defaultValue: GetDefaultValue(),
                            toValueFunction: null);
                        node.Nodes.Add(childNode);
                    }
                    break;
                default:
                    throw new System.ArgumentException();
            }

            return node;
        }

        /// <summary>
        /// Each channel becomes the Out text, its number and a space, so channels 1 and 3 give the
        /// Out text, "1 ", the Out text, "3 ", ending in a space. An empty list gives an empty
        /// string. The model is not read.
        /// </summary>
        public static string ConvertToString(ProductModel model, RS232CFowardTxChannel value)
        {
            var text = string.Empty;

            foreach (var i in value)
            {
                text += Properties.Resources.Out + i.ToString() + " ";
            }

            return text;
        }

        private static bool IsValidValue(object value)
        {
            if (!(value is RS232CFowardTxChannel))
            {
                return false;
            }
            return true;
        }

        private static RS232CFowardTxChannel GetDefaultValue()
        {
            return new RS232CFowardTxChannel();
        }

        public IEnumerator<int> GetEnumerator()
        {
            return this.Channels.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.Channels.GetEnumerator();
        }

        /// <summary>
        /// Gives comma-joined numbers without labels, for example "1,3"; an empty list gives an
        /// empty string.
        /// </summary>
        public override string ToString()
        {
            return string.Join(",", this.Channels.ToArray());
        }
    }
}
