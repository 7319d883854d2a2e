/*
 * Builds the overlay text size node for the FDX2 series, one int child per output defaulting to 0,
 * and maps its size codes to display labels. IsValidValue checks only the type, whatever the
 * application mode.
 */
using BRIVIRIO.Properties;
using System;

namespace BRIVIRIO
{
    /// <summary>
    /// オーバーレイテキストサイズ．
    /// </summary>
    class OverlayTextSize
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
                        // A fresh parent node is built on each call, so separate calls never share
                        // children.
                        retval = new StoreNode(
                            "OVERLAY_TEXT_SIZE",
                            null,
                            null,
                            null,
                            null,
                            null);

                        // Keys run "1" to model.Output() as text.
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
        /// The model is not used. 0 and 1 map to the two size labels and -2 to "--"; every other
        /// value, -1 included, throws ArgumentException.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case 0: { return Resources.OverlayTextSize1; }
                case 1: { return Resources.OverlayTextSize2; }
                case -2: { return "--"; }
                default: { throw new ArgumentException(); }
            }
        }

        private static bool IsValidValue(object value)
        {
            // Any int passes, including values ConvertToString cannot show.
            if (!(value is int)) { return false; }

            return true;
        }

        /// <summary>
        /// The default 0 shows as the first size label.
        /// </summary>
        private static int GetDefaultValue()
        {
            return 0;
        }
    }
}
