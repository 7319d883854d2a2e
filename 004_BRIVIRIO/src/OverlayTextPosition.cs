/*
 * Builds the overlay text position node for the FDX2 series, one int child per output defaulting
 * to 0, and maps position codes to display labels. Validation checks only the type, so any int is
 * stored, while ConvertToString accepts only 0 through 6 and -2.
 */
using BRIVIRIO.Properties;
using System;

namespace BRIVIRIO
{
    /// <summary>
    /// オーバーレイテキスト位置．
    /// </summary>
    class OverlayTextPosition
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
                            "OVERLAY_TEXT_POSITION",
                            null,
                            null,
                            null,
                            null,
                            null);

                        // Children are keyed "1" to model.Output(); a model reporting 4 outputs
                        // gets "1" to "4".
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
        /// The model is not used. 0 is Off, 1 to 3 are the top positions from left to right and 4
        /// to 6 the bottom ones; -2 shows "--", and any other value, -1 included, throws.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case 0: { return Resources.Off; }
                case 1: { return Resources.PositionTopLeft; }
                case 2: { return Resources.PositionTopCenter; }
                case 3: { return Resources.PositionTopRight; }
                case 4: { return Resources.PositionBottomLeft; }
                case 5: { return Resources.PositionBottomCenter; }
                case 6: { return Resources.PositionBottomRight; }
                case -2: { return "--"; }
                default: { throw new ArgumentException(); }
            }
        }

        private static bool IsValidValue(object value)
        {
            // There is no range check and no emulation-mode check here.
            if (!(value is int)) { return false; }

            return true;
        }

        /// <summary>
        /// 0 corresponds to the Off label in ConvertToString.
        /// </summary>
        private static int GetDefaultValue()
        {
            return 0;
        }
    }
}
