/*
 * Builds the BORDER_SIZE settings node for the FDX2 series, one int child per output defaulting to
 * 0, and turns stored values into display text. IsValidValue checks only the type, in every
 * application mode.
 */
using System;

namespace BRIVIRIO
{
    /// <summary>
    /// Window Border Size.
    /// </summary>
    class BorderSize
    {
        /// <summary>
        /// Builds the BORDER_SIZE table with one child per output, keyed "1" through
        /// model.Output(). Any model outside the listed LANLAREL series throws ArgumentException, so
        /// callers must pass only those models.
        /// </summary>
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
                            "BORDER_SIZE",
                            null,
                            null,
                            null,
                            null,
                            null);

                        // Keys run "1" to model.Output() as strings; the eight FDX2 models are the
                        // only ones that reach this loop.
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
            // Only the type is checked, so negative and very large ints both pass.
            if (!(value is int)) { return false; }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

       
        /// <summary>
        /// The model is ignored. C# matches case labels regardless of their written order, so -2
        /// still returns "--" though default comes first; every other value prints as its number,
        /// so 5 gives "5" and -1 gives "-1".
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch(value)
            {
                default: { return value.ToString(); }
                case -2: { return "--"; }
            }
        }
    }
}
