/*
 * Builds the deep color setting group for LANLAREL and FDX models and converts its integer codes
 * to bit-depth text and back. LANLAREL models get one node under the EDIDMenu.DeepColorInput ID,
 * and FDX models get a DEEP_COLOR group with one node per output. Every node starts at code 0,
 * which shows as 24 bits.
 */
using System;
using BRIVIRIO.Properties;

namespace BRIVIRIO
{
    public static class DeepColorInputFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode group;
            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    group = new StoreNode(EDIDMenu.DeepColorInput.ToID());
                    var node = new StoreNode("1", GetDefaultValue(), IsValidValue, GetDefaultValue());
                    group.Nodes.Add(node);
                    break;

                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    group = new StoreNode("DEEP_COLOR");
                    // Node names run from "1" to model.Output(), one per output.
                    for (var i = 1; i <= model.Output(); i++)
                    {
                        var node2 = new StoreNode(i.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue());
                        group.Nodes.Add(node2);
                    }
                    break;

                default:
                    throw new ArgumentException();
            }

            return group;
        }

        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            var intValue = (int)value;

            // In Emulate mode only -1 through 4 pass, and outside it any int is accepted.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                switch (intValue)
                {
                    case -1:
                        return true;
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        return true;
                    default:
                        return false;
                }
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        /// <summary>
        /// The model argument is ignored. Codes 0, 1 and 2 give 24, 30 and 36 followed by
        /// Resources.Bit, -1 gives "--", and any other code throws.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case 0:
                    return "24" + Resources.Bit;
                case 1:
                    return "30" + Resources.Bit;
                case 2:
                    return "36" + Resources.Bit;
                case -1:
                    return "--";
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Matches by substring with IndexOf, testing 24, 30 and 36 in that order, so any text
        /// containing "30" plus Resources.Bit yields 1. "--" matches none of them and throws.
        /// </summary>
        public static int Parse(string text)
        {
            if (0 <= text.IndexOf("24" + Resources.Bit)) return 0;
            if (0 <= text.IndexOf("30" + Resources.Bit)) return 1;
            if (0 <= text.IndexOf("36" + Resources.Bit)) return 2;

            throw new ArgumentException();
        }
    }
}
