/*
 * Builds the IMAGE_SIZE node for the FDX2 series, one child per output holding a VideoSize. Unlike
 * WindowSize, which defaults to VideoSize.Empty, each child here starts from a VideoSize built
 * with 10000 for both arguments, and validation checks only the type.
 */
using System;

namespace BRIVIRIO
{
    /// <summary>
    /// マルチウインドウのビデオサイズ．
    /// </summary>
    class WindowImageSize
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
                            "IMAGE_SIZE",
                            null,
                            null,
                            null,
                            null,
                            null);

                        // Keys run "1" to model.Output(), and each child gets its own default
                        // objects.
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
            // Null and non-VideoSize values fail; the dimensions are not range-checked in any
            // mode.
            if (!(value is VideoSize)) { return false; }

            return true;
        }

        private static VideoSize GetDefaultValue()
        {
            // A new VideoSize is constructed on every call, so the two default positions of a
            // child receive separately built values.
            return new VideoSize(10000, 10000);
        }
    }
}
