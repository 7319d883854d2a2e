/*
 * Builds the WINDOW_POSITION node for the FDX2 series, one child per output whose value must be a
 * VideoPosition. It follows the same pattern as WindowImagePosition, with VideoPosition.Empty as
 * the default and a type-only validator.
 */
using System;

namespace BRIVIRIO
{
    /// <summary>
    /// ウインドウ位置．
    /// </summary>
    class WindowPosition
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
                            "WINDOW_POSITION",
                            null,
                            null,
                            null,
                            null,
                            null);

                        // Keys run "1" to model.Output(); an Output() of 0 or less leaves the node
                        // without children.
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
                        // Models outside the FDX2 list throw ArgumentException, so no path returns
                        // null to MultiWindow.
                        throw new ArgumentException();
                    }
            }

            return retval;
        }

        private static bool IsValidValue(object value)
        {
            // Only the type is checked, in every application mode.
            if (!(value is VideoPosition)) { return false; }

            return true;
        }

        private static VideoPosition GetDefaultValue()
        {
            // The default is read from VideoPosition.Empty each time a child is created.
            return VideoPosition.Empty;
        }
    }
}
