/*
 * Builds the WINDOW_SIZE node for the FDX2 series, one child per output whose value must be a
 * VideoSize, defaulting to VideoSize.Empty. It mirrors WindowImageSize except for the default
 * value.
 */
using System;

namespace BRIVIRIO
{
    /// <summary>
    /// ウインドウサイズ．
    /// </summary>
    class WindowSize
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode retval = null;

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
                        retval = new StoreNode(
                            "WINDOW_SIZE",
                            null,
                            null,
                            null,
                            null,
                            null);

                        // Children are keyed "1" to model.Output() as strings.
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
                        // Any other model throws ArgumentException; MultiWindow only calls this
                        // for models on the same FDX2 list.
                        throw new ArgumentException();
                    }
            }

            return retval;
        }

        private static bool IsValidValue(object value)
        {
            // Null and other types fail; no range check applies, even in emulation mode.
            if (!(value is VideoSize)) { return false; }

            return true;
        }

        private static VideoSize GetDefaultValue()
        {
            // WindowImageSize uses a VideoSize built with 10000 for each argument as its default,
            // where this one uses VideoSize.Empty.
            return VideoSize.Empty;
        }
    }
}
