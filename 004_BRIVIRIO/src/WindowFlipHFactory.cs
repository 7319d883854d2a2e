/*
 * Builds the horizontal window flip store entry for the MAVP models, with one child per output
 * starting at 0. It converts 0 and 1 to and from the Off and On resource strings.
 */
using System;

namespace BRIVIRIO
{
    public class WindowFlipHFactory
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
                    // The parent key comes from VideoFunctionMenu.WindowFlipH.ToID(), and the
                    // children are named "1" to model.Output().
                    entity = new StoreNode(VideoFunctionMenu.WindowFlipH.ToID());
                    for (int o = 1; o <= model.Output(); o++)
                    {
                        var node = new StoreNode(o.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue());
                        entity.Nodes.Add(node);
                    }
                    break;
                default:
                    // FDX_S, LANLAREL and every other non-MAVP model throw ArgumentException.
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
            // The model is ignored. This method has no case for -2, so -2 throws along with every
            // value other than 0 and 1.
            switch (value)
            {
                case 0:
                    return Properties.Resources.Off;
                case 1:
                    return Properties.Resources.On;
                default:
                    throw new ArgumentException();
            }
        }

        public static int Parse(string text)
        {
            // Text that matches neither resource string exactly throws ArgumentException.
            if (text == Properties.Resources.Off) return 0;
            if (text == Properties.Resources.On) return 1;

            throw new ArgumentException();
        }
    }
}
