/*
 * Builds the window visibility store entry for both MAVP and FDX_S models and converts 0, 1 and -2
 * to and from Off, On and "--". Both model families use the same child setup: one node per output,
 * starting at 0 and carrying IsValidValue. They differ only in the parent key, which is the
 * VideoFunctionMenu.WindowInvisible ID for MAVP and "WINDOW_ENABLE" for FDX_S.
 */
using System;

namespace BRIVIRIO
{
    public class WindowInvisibleFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode entity = null;

            switch (model)
            {
                case ProductModel.MAVP4X5N:
                case ProductModel.MAVP4X5:
                case ProductModel.MAVP8X16N:
                case ProductModel.MAVP8X16:
                    entity = new StoreNode(VideoFunctionMenu.WindowInvisible.ToID());
                    for (int o = 1; o <= model.Output(); o++)
                    {
                        // Children are named "1" to model.Output(). An output count of 0 or less
                        // leaves the parent empty.
                        var node = new StoreNode(o.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue());
                        entity.Nodes.Add(node);
                    }
                    break;
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    entity = new StoreNode("WINDOW_ENABLE");
                    for (int o = 1; o <= model.Output(); o++)
                    {
                        var node = new StoreNode(o.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue());
                        entity.Nodes.Add(node);
                    }
                    break;
                default:
                    // Only the LANLAREL models and any other unlisted model reach this line and
                    // throw ArgumentException.
                    throw new ArgumentException();
            }

            return entity;
        }

        private static bool IsValidValue(object value)
        {
            if (!(value is int)) return false;

            // In emulate mode only 0 and 1 pass. Outside emulate mode any int passes.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int val = (int)value;
                if (val < 0) return false;
                if (val > 1) return false;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        public static string ConvertToString(ProductModel model, int value)
        {
            // The model is ignored. For example, 1 gives the On resource string and 2 throws
            // ArgumentException.
            switch (value)
            {
                case 0:
                    return Properties.Resources.Off;
                case 1:
                    return Properties.Resources.On;
                case -2:
                    return "--";
                default:
                    throw new ArgumentException();
            }
        }

        public static int Parse(string text)
        {
            if (text == Properties.Resources.Off) return 0;
            if (text == Properties.Resources.On) return 1;
            // "--" parses back to -2, so Parse is the exact inverse of ConvertToString over 0, 1
            // and -2.
            if (text == "--") return -2;

            throw new ArgumentException();
        }
    }
}
