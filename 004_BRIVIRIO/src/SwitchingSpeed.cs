/*
 * Builds the switching-speed store entry for the MAVP models, with one child per output starting
 * at 100. It formats speeds for display by dividing by 1000 and appending "ms", with -2 shown as
 * "--".
 */
using System;

namespace BRIVIRIO
{
    class SwitchingSpeed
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
                    entity = new StoreNode("SWITCHING_SPEED");
                    for (int o = 1; o <= model.Output(); o++)
                    {
                        // Each child is named by its 1-based output number and gets IsValidValue;
                        // both value arguments come from GetDefaultValue, so they start at 100.
                        var node = new StoreNode(o.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue());
                        entity.Nodes.Add(node);
                    }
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

            // In emulate mode -2 or any value of at least 100 passes, so 99 or 0 fail. Outside
            // emulate mode every int passes.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int val = (int)value;
                if (val == -2) return true;
                if (val < 100) return false;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 100;
        }

        public static string ConvertToString(ProductModel model, int value)
        {
            if (value == -2) return "--";
            // For example, 100 becomes "0.1ms" and 2500 becomes "2.5ms". The double is formatted
            // with the current culture, so the decimal separator can differ.
            return (value / 1000.0).ToString() + "ms";
        }
    }
}
