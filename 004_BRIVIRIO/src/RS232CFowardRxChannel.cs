/*
 * Builds the store node for the RS-232C forward receive channel and formats a channel number for
 * display.
 */
using System;

namespace BRIVIRIO
{
    public class RS232CFowardRxChannel
    {
        /// <summary>
        /// Supports four N_ models. Each gets a "FWD_RX_CH" parent with one child "1" whose default
        /// and virtual values are 0; the loop runs exactly once. Any other model throws
        /// ArgumentException.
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
                    node = new StoreNode("FWD_RX_CH",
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
        /// The model is not read. The text is the Out resource followed by the number, so 2 becomes
        /// the Out text then "2".
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            return Properties.Resources.Out + value.ToString();
        }

        /// <summary>
        /// Any boxed int passes, with no range check; null and other types fail.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }
            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }
    }
}
