/*
 * Builds the SDI output mode store entry for the FDX_S models and converts mode numbers to and
 * from display text. Each output gets one child node that starts at mode 1 and has IsValidValue
 * attached. Mode numbers 1 to 4 map to the Single, Dual3G, Dual6G and Quad3G resource strings, and
 * -2 shows as "--".
 */
using System;

using Resources = BRIVIRIO.Properties.Resources;

namespace BRIVIRIO
{
    internal class SDIOutputMode
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode entity = null;

            switch (model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    entity = new StoreNode("SDI_OUTPUT_MODE");
                    for (int o = 1; o <= model.Output(); o++)
                    {
                        // Children are named "1" to model.Output() and start at mode 1, which
                        // displays as the Single resource string.
                        var node = new StoreNode(o.ToString(), 1, IsValidValue, 1);
                        entity.Nodes.Add(node);
                    }
                    break;
                default:
                    // Any model other than the eight FDX_S variants throws ArgumentException.
                    throw new ArgumentException();
            }

            return entity;
        }

        private static bool IsValidValue(object value)
        {
            // A non-int value fails in every mode. Outside emulate mode any int passes.
            if (!(value is int)) return false;

            // In emulate mode only -2 or 1 to 4 pass, the values that have display
            // text.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int val = (int)value;
                if (val == -2) return true;
                // For example, 0 and 5 fail here, while 3 and -2 pass.
                if (val < 1) return false;
                if (val > 4) return false;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        public static string ConvertToString(ProductModel model, int value)
        {
            // The model only selects the table. All eight FDX_S variants share
            // ConvertToStringInFDX2Series, and any other model throws ArgumentException.
            switch (model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    return ConvertToStringInFDX2Series(value);
                default:
                    throw new ArgumentException();
            }
        }

        public static string ConvertToStringInFDX2Series(int value)
        {
            // For example, 3 gives the Dual6G resource string, -2 gives "--", and 0 or 5 throw
            // ArgumentException.
            switch (value)
            {
                case 1: return Resources.Single;
                case 2: return Resources.Dual3G;
                case 3: return Resources.Dual6G;
                case 4: return Resources.Quad3G;
                case -2: return "--";
                default: throw new ArgumentException();
            }
        }

        public static int Parse(string text)
        {
            // Reverses ConvertToStringInFDX2Series for 1 to 4 by exact, case-sensitive comparison.
            // "--" has no case here, so it throws like any other unknown text.
            if (text == Resources.Single) return 1;
            if (text == Resources.Dual3G) return 2;
            if (text == Resources.Dual6G) return 3;
            if (text == Resources.Quad3G) return 4;

            throw new ArgumentException();
        }
    }
}
