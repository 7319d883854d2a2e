/*
 * Builds the VIDEO cross-point table for the FDX2 series, one int child per output defaulting to
 * 0, and formats its values for display. CrossPoint.CreateDefault places this node under
 * CROSS_POINT for the FDX2 models.
 */
using BRIVIRIO.Properties;
using System;

namespace BRIVIRIO
{
    /// <summary>
    /// Every member is static; the methods work only from their arguments and, in IsValidValue,
    /// from ApplicationMode.CurrentMode.
    /// </summary>
    public static class VideoCrossPoint
    {
        /// <summary>
        /// Videoのクロスポイントを生成する．
        /// </summary>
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
                    // FDX2 Series
                    {
                        retval = new StoreNode(
                                                "VIDEO", 
                                                null, null, null, null, null);

                        // Children are keyed "1" to model.Output(); a model reporting 16 outputs
                        // gets sixteen children.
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
        private static bool IsValidValue(object value)
        {
            if (!(value is int)) { return false; }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                // In emulation mode every value is rejected, ints included; only outside it does
                // an int pass.
                return false;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        /// <summary>
        /// The model is unused. -1 shows "--", 0 shows Off and any other value its number, so 5
        /// gives "5" and -2 gives "-2"; nothing here throws.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case -1:
                    {
                        return "--";
                    }

                case 0:
                    {
                        return Resources.Off;
                    }

                default:
                    {
                        return value.ToString();
                    }
            }
        }
    }
}
