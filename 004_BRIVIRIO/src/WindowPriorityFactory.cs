/*
 * Builds the window priority store entry and formats priority groups for display. MAVP models
 * store one plain int priority per output, limited to 1..4 in emulate mode. FDX_S models store a
 * WindowPriorityGroup per output, whose default gives windows 1 to 4 the priorities 1 to 4.
 * ConvertToString and PriorityString both collapse to "--" when any window in the group has
 * priority -2.
 */
using System;
using System.Linq;

namespace BRIVIRIO
{
      public class WindowPriorityFactory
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
                    entity = new StoreNode(VideoFunctionMenu.WindowPriority.ToID());
                    for (int o = 1; o <= model.Output(); o++)
                    {
                        // Every MAVP output starts at priority 1.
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
                    entity = new StoreNode("WINDOW_PRIORITY");
                    for (int o = 1; o <= model.Output(); o++)
                    {
                        // Each GetDefaultValueFDX2Series call builds a new group with new
                        // WindowPriority objects, so the node's two arguments never share state.
                        // Reordering one group leaves the other unchanged.
                        var node = new StoreNode(o.ToString(), GetDefaultValueFDX2Series(), IsValidValueFDX2Series, GetDefaultValueFDX2Series());
                        entity.Nodes.Add(node);
                    }
                    break;
                default:
                    // LANLAREL and any other unlisted model throw ArgumentException.
                    throw new ArgumentException();
            }

            return entity;
        }

        private static bool IsValidValue(object value)
        {
            if (!(value is int)) return false;

            // In emulate mode the int must be 1 to 4. Outside emulate mode any int passes.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int val = (int)value;
                if (val < 1) return false;
                if (val > 4) return false;
            }

            return true;
        }

        private static bool IsValidValueFDX2Series(object value)
        {
            // Only the type is checked here; the group checked its own entries when it was
            // constructed.
            if (!(value is WindowPriorityGroup)) return false;

            return true;
        }

        private static int GetDefaultValue()
        {
            return 1;
        }

        private static WindowPriorityGroup GetDefaultValueFDX2Series()
        {
            // Enumerable.Range(1, 4) gives channels 1 to 4, each paired with the same number as
            // its priority: W1:1, W2:2, W3:3, W4:4.
            return new WindowPriorityGroup(Enumerable.Range(1, 4).Select((s) => new WindowPriority(s, s)).ToList());
        }

        public static string ConvertToString(ProductModel model, WindowPriorityGroup value)
        {
            if(value.Any((s) => s.Priority == -2))
            {
                return "--";
            }
            // The model is ignored. Entries are written in stored order, not sorted by priority;
            // after swapping windows 1 and 3 the text is "W1:3,W2:2,W3:1,W4:4".
            return string.Join(",", value.Select((s) => "W" + s.Channel + ":" + s.Priority));
        }

        public static string PriorityString(ProductModel model, WindowPriorityGroup value, int index)
        {
            if (value.Any((s) => s.Priority == -2))
            {
                return "--";
            }
            // index is the 0-based position in the group, not a channel number, and an index
            // outside the list throws ArgumentOutOfRangeException. For the default group, index 2
            // yields "3".
            return value[index].Priority.ToString();
        }
    }
}
