/*
 * Builds the IMAGE_POSITION node for the FDX2 series, one child per output whose value must be a
 * VideoPosition. Defaults come from VideoPosition.Empty, and validation checks only the type,
 * whatever the application mode.
 */
using System;

namespace BRIVIRIO
{
    /// <summary>
    /// ウインドウ内ビデオ表示位置．
    /// </summary>
    class WindowImagePosition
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
                            "IMAGE_POSITION",
                            null,
                            null,
                            null,
                            null,
                            null);

                        // Keys are "1" to model.Output() as text; an Output() of 0 or less yields
                        // a node with no children.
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
                        // Models outside the FDX2 list throw instead of returning null.
                        throw new ArgumentException();
                    }
            }

            return retval;
        }

        private static bool IsValidValue(object value)
        {
            // Null and any other type fail; no range check follows in any mode.
            if (!(value is VideoPosition)) { return false; }

            return true;
        }

        /// <summary>
        /// Called twice per child, once for each argument position that takes the default.
        /// </summary>
        private static VideoPosition GetDefaultValue()
        {
            return VideoPosition.Empty;
        }
    }
}
