/*
 * Builds the SDI input mode node for the FDX2 series, with one child per input, not per output,
 * and converts mode codes to and from display labels. ConvertToString checks the model and then
 * delegates to ConvertToStringInFDX2Series, which is also public and can be called without the
 * model check. Parse reverses that mapping and also maps "--" back to -1.
 */
using BRIVIRIO.Properties;
using System;

namespace BRIVIRIO
{
    /// <summary>
    /// Input
    /// </summary>
    class SDIInputMode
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
                        retval = new StoreNode(
                            "SDI_INPUT_MODE",
                            null,
                            null,
                            null,
                            null,
                            null);

                        // This loop uses model.Input(), so the child count follows the input
                        // count, and every child starts at the literal 1.
                        for (int input = 1; input <= model.Input(); input++)
                        {
                            var ps = new StoreNode(
                                input.ToString(),
                                1,
                                IsValidValue,
                                1,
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

        private static bool IsValidValue(object value)
        {
            // Non-int values fail whatever the mode.
            if(!(value is int)) { return false; }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int v = (int)value;

                // -2 is accepted before the negative check, so it is the only negative that passes
                // in emulation; the accepted values there are -2 and 0 to 3.
                if (v == -2) { return true; }

                // 有効な入力値は以下とする。
                // * 0: PID指定
                // * 1:単系列SDI
                // * 2: 2chデュアル(3G)
                // * 3: 2chデュアル(6G)
                // * - 2:制御しないインデックス．

                if (v < 0) { return false; }
                // Values above 3 fail, so in emulation 4 is rejected.
                if (3 < v) { return false; }
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }
        /// <summary>
        /// Only the LANLAREL models are accepted, and other models throw ArgumentException before the
        /// value is looked at.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            // Only the eight FDX2 models reach the conversion; the value is looked at only after
            // the model passes.
            switch (model)
            {
                // FDX2 Series
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                    {
                        return ConvertToStringInFDX2Series(value);
                    }

                default:
                    {
                        throw new ArgumentException();
                    }
            }
        }
        /// <summary>
        /// 0 to 4 map to the mode labels and -1 to "--"; other values, -2 included, throw
        /// ArgumentException.
        /// </summary>
        public static string ConvertToStringInFDX2Series( int value)
        { 
            switch (value)
            {
                case 0: { return Resources.FollowPID; }
                case 1: { return Resources.Single; }
                case 2: { return Resources.Dual3G; }
                case 3: { return Resources.Dual6G; }
                case 4: { return Resources.Quad3G; } 
                case -1: { return "--";} 
                                                          default: { throw new ArgumentException(); }
            }
        }

        /// <summary>
        /// Inverse of the LANLAREL mapping, including "--" to -1. Unmatched text throws
        /// ArgumentException.
        /// </summary>
        public static int Parse(string text)
        {
            // Comparisons are exact; "--" maps to -1, and unmatched text, null included, throws.
            if(text == Resources.FollowPID) { return 0; }
            if(text == Resources.Single) { return 1; }
            if(text == Resources.Dual3G) { return 2; }
            if(text == Resources.Dual6G) { return 3; }
            if(text == Resources.Quad3G) { return 4; }
            if (text == "--") { return -1; }
            throw new ArgumentException();
        }
    }
}
