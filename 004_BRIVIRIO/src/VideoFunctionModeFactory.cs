/*
 * Builds the video function mode store entry for the MAVP models and converts mode numbers 0, 1
 * and 2 to and from the Off, Overlay and 4KMode resource strings. Unlike the per-output factories,
 * the entry holds a single child named "1", which starts at 0.
 */
using System;

namespace BRIVIRIO
{
    public class VideoFunctionModeFactory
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
                    entity = new StoreNode(VideoFunctionMenu.VideoFunctionMode.ToID());
                    var node = new StoreNode("1", GetDefaultValue(), IsValidValue, GetDefaultValue());
                    entity.Nodes.Add(node);
                    break;
                default:
                    // Any model other than the four MAVP variants throws ArgumentException.
                    throw new ArgumentException();
            }

            return entity;
        }

        private static bool IsValidValue(object value)
        {
            if (!(value is int)) return false;

            // Only emulate mode limits the value to 0..2. Outside it any int passes, and
            // ConvertToString throws for anything beyond those three.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int val = (int)value;
                if (val < 0) return false;
                if (val > 2) return false;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        public static string ConvertToString(ProductModel model, int value)
        {
            // The model is ignored. Values other than 0, 1 and 2, including -2, throw
            // ArgumentException.
            switch (value)
            {
                case 0:
                    return Properties.Resources.Off;
                case 1:
                    return Properties.Resources.Overlay;
                case 2:
                    return Properties.Resources._4KMode;
                default:
                    throw new ArgumentException();
            }
        }

        public static int Parse(string text)
        {
            // Reverses ConvertToString by exact, case-sensitive comparison with the resource
            // strings. Unmatched text throws ArgumentException.
            if (text == Properties.Resources.Off) return 0;
            if (text == Properties.Resources.Overlay) return 1;
            if (text == Properties.Resources._4KMode) return 2;

            throw new ArgumentException();
        }
    }
}
