/*
 * Builds the HTotalDot settings node for the MSD62 models and formats its values as dot counts.
 * Unlike the neighbouring factories, CreateEntity returns null for any other model instead of
 * throwing.
 */
namespace BRIVIRIO
{
    /// <summary>
    /// HTotalDot
    /// </summary>
    class HTotalDot
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode retval = null;

            switch (model)
            {
                // FDX1 Series
                case ProductModel.MSD62_01RX:
                case ProductModel.MSD62_02RX:
                case ProductModel.MSD62_04RX:
                case ProductModel.MSD62_08RX:
                    {
                        retval = new StoreNode(
                            "HTotalDot",
                            null,
                            null,
                            null,
                            null,
                            null);

                        for (int i = 1; i <= model.Output(); i++)
                        {
                            // Each child stores the literal 100 in both value positions and gets
                            // null where the other factories pass a validator.
                            var ps = new StoreNode(
                                i.ToString(),
                                100,
                                null,
                                100,
                                null,
                                null);

                            retval.Nodes.Add(ps);
                        }

                        break;
                    }

                // Other models leave retval null, so callers must check the result before using
                // it.
                default:
                    {
                        break;
                    }
            }

            return retval;
        }

        public static string ConvertToString(ProductModel model, int value)
        {
            if (value < 0) { return "--"; }

            // A non-negative value gets "Dot " appended, trailing space included, so 100 gives
            // "100Dot "; any negative gives "--".
            return value.ToString() + "Dot ";
        }
    }
}
