/*
 * Builds the speaker layout setting for LANLAREL and FDX models and converts layout codes to
 * channel text and back. LANLAREL models hold one node under the EDIDMenu.Speaker ID, and FDX
 * models hold a SPEAKER group with one node per input. Every node starts at 0, which displays as
 * "2CH".
 */
using System;
using BRIVIRIO.Properties;

namespace BRIVIRIO
{
    public static class SpeakerFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode group;
            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    group = new StoreNode(EDIDMenu.Speaker.ToID());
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
                    group = new StoreNode("SPEAKER");
                    // Node names run from "1" to model.Input(), one per input.
                    for (var i = 1; i <= model.Input(); i++)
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

            // In Emulate mode 0 to 4 pass and -1 is rejected, while outside it any int passes.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                if (0 <= intValue && intValue <= 4) return true;

                return false;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        /// <summary>
        /// The model argument is ignored. -1 gives "--", 0 to 3 give 2CH, 2.1CH, 5.1CH and 7.1CH,
        /// and other codes throw.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case -1:
                    return "--";

                case 0:
                    return "2CH";

                case 1:
                    return "2.1CH";

                case 2:
                    return "5.1CH";

                case 3:
                    return "7.1CH";
            }

            throw new ArgumentException();
        }

        /// <summary>
        /// Matches substrings with IndexOf, tested in order. "2CH" does not occur inside "2.1CH",
        /// so text containing "2.1CH" fails the first test and gives 1. Text containing none of the
        /// four, such as "--", throws.
        /// </summary>
        public static int Parse(string text)
        {
            if (0 <= text.IndexOf("2CH")) return 0;
            if (0 <= text.IndexOf("2.1CH")) return 1;
            if (0 <= text.IndexOf("5.1CH")) return 2;
            if (0 <= text.IndexOf("7.1CH")) return 3;

            throw new ArgumentException();
        }
    }
}
