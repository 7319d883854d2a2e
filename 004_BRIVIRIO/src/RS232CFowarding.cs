/*
 * Builds the store node for an RS-232C forwarding on/off switch and turns its integer into On or
 * Off text.
 */
using System;

namespace BRIVIRIO
{
    public class RS232CFowarding
    {
        /// <summary>
        /// For the four N_ models, the "FOWARDING" parent gets one child "1" defaulting to 0, which
        /// ConvertToString shows as Off. Other models throw ArgumentException.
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
                    node = new StoreNode("FOWARDING",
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
        /// Only 0 (Off) and 1 (On) have text; any other value throws ArgumentException. The model
        /// is not read.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            var text = string.Empty;

            switch (value)
            {
                case 0:
                    text = Properties.Resources.Off;
                    break;
                case 1:
                    text = Properties.Resources.On;
                    break;
                default:
                    throw new System.ArgumentException();
            }

            return text;
        }

        /// <summary>
        /// Accepts any int, so a stored 2 passes this check and fails only when ConvertToString is
        /// called.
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
