/*
 * Builds the store node for the RS-232C port role and turns the role code into Receiver or
 * Transmitter text.
 */
using System;

namespace BRIVIRIO
{
    public class RS232CMode
    {
        /// <summary>
        /// Also covers FDX_S16, which the forwarding nodes do not. The "FUNCTION" parent gets two
        /// children, "1" and "2", each defaulting to 0, which converts to Receiver. Other models
        /// throw ArgumentException.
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
                case ProductModel.FDX_S16:
                    node = new StoreNode("FUNCTION",
                        predicate: null,
                        defaultValue: null,
                        virtualValue: null,
                        toValueFunction: null);

                    for (int index = 1; index <= 2; ++index)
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

        public static string ConvertToString(ProductModel model, int value)
        {
            var text = string.Empty;

            // 0 is Receiver and 1 is Transmitter; other values throw ArgumentException. The model
            // argument is not read.
            switch (value)
            {
                case 0:
                    text = Properties.Resources.Receiver;
                    break;
                case 1:
                    text = Properties.Resources.Transmitter;
                    break;
                default:
                    throw new System.ArgumentException();
            }

            return text;
        }

        /// <summary>
        /// Only checks that the value is an int; ranges are enforced only by ConvertToString
        /// throwing.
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
