/*
 * Builds the 3G-SDI dual stream node for the FDX2 series and maps its stream codes 1 and 2 to and
 * from display labels. Each output child starts at 1 from GetDefaultValue, which is public, unlike
 * the private defaults of most sibling factories.
 */
using BRIVIRIO.Properties;
using System;

namespace BRIVIRIO
{
    /// <summary>
    /// _3G-SDI デュアルストリーム．
    /// </summary>
    public class _3GSDIDualStream
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode retval = null;

            switch (model)
            {
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:

                    {
                        // The node key is "_3G-SDI_DUAL_STREAM", with a hyphen where the class
                        // name has none.
                        retval = new StoreNode(
                             "_3G-SDI_DUAL_STREAM",
                            null,
                            null,
                            null,
                            null,
                            null);

                        // One child per output, keyed "1" to model.Output().
                        for (int i = 1; i <= model.Output(); i++)
                        {
                            var ps = new StoreNode(
                                i.ToString(),
                                GetDefaultValue(),
                                IsValidValue,
                                GetDefaultValue(),
                                null,
                                null);

                            retval.Nodes.Add(ps);
                        }

                        break;
                    }

                default:
                    {
                        throw new ArgumentException();
                    }
            }

            return retval;
        }
        /// <summary>
        /// Outside emulation mode any int passes. In emulation mode only 1 or 2 passes, the values
        /// ConvertToString and Parse use.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            // Non-int values, null included, fail in every mode.
            if (!(value is int)) { return false; }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int v = (int)value;

                // This single check rejects 0 and 3 alike, and in emulation a stored -1 fails as
                // well.
                if (v < 1 || 2 < v) { return false; }
            }

            return true;
        }

        /// <summary>
        /// Returns 1, the first stream code, which ConvertToString shows as the first stream label.
        /// </summary>
        public static int GetDefaultValue()
        {
            return 1;
        }
        /// <summary>
        /// 1 and 2 map to the two stream labels and -1 to "--". Every other value throws, including
        /// 0.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch(value)
            {
                case -1: { return "--"; }
                case 1: { return Resources.SDIDualStream1 ; }
                case 2: { return Resources.SDIDualStream2 ; }
                default: { throw new ArgumentException(); }
            }
        }

        /// <summary>
        /// Exact match against the two stream labels; "--" has no branch and throws, like any other
        /// unmatched text.
        /// </summary>
        public static int Parse(string text)
        {
            if(text == Resources.SDIDualStream1) { return 1; }
            if(text == Resources.SDIDualStream2) { return 2; }
            throw new ArgumentException();
        }
    }
}
