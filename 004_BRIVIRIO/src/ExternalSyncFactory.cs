/*
 * Builds the external sync StoreNode for the LANLAREL01 models and converts its integer setting to
 * and from display text. The node starts at AUTO (0) and uses IsValidValue as its check.
 * ConvertToString and Parse map between 0, 1 and 2 and the Auto, Off and On resource strings, in
 * opposite directions.
 */
using BRIVIRIO.Properties;
using System;

namespace BRIVIRIO
{
    public class ExternalSyncFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    // Only the LANLAREL01 models have this setting. Other models throw.
                    node = new StoreNode(VideoWallMenu.ExternalSync.ToID(), GetDefaultValue(), IsValidValue);
                    break;

                default:
                    throw new ArgumentException();
            }

            return node;
        }

        private static bool IsValidValue(object value)
        {
            // Any non-int value, including a boxed long or a string, is rejected first.
            if (!(value is int)) return false;

            // Only in Emulate mode is the integer limited to AUTO (0) or FIX (1); in other modes
            // any int passes.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int intValue = (int)value;
                if (intValue != FIX && intValue != AUTO)
                    return false;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return AUTO;
        }

        private const int AUTO = 0;
        private const int FIX = 1;
        private const int FIX_2 = 2;

        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case AUTO:
                    return Resources.Auto;
                case FIX:
                    return Resources.Off;
                case FIX_2:
                    return Resources.On;
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Example: Parse(ConvertToString(model, 2)) yields 2; text that matches none of the three
        /// resources throws ArgumentException.
        /// </summary>
        public static int Parse(string text)
        {
            if (text == Resources.Auto) return 0;
            if (text == Resources.Off) return 1;
            if (text == Resources.On) return 2;

            throw new ArgumentException();
        }
    }
}
