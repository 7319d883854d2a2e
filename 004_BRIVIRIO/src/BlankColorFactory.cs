/*
 * Builds the blank-color store entry for the two LANLAREL models: a parent keyed by the
 * OutputTimingMenu.BlankColor ID, with one child per output holding RGBColor.CreateDefault()
 * values.
 */
namespace BRIVIRIO
{
    public static class BlankColorFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode entity = null;
            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    entity = new StoreNode(OutputTimingMenu.BlankColor.ToID());
                    for (int o = 1; o <= model.Output(); o++)
                    {
                        var node = new StoreNode(o.ToString(), RGBColor.CreateDefault(), null, GetDefaultValue());
                        entity.Nodes.Add(node);
                    }
                    break;
            }

            // For a model outside the two cases no branch runs, so null comes back and callers
            // must handle it.
            return entity;
        }

        private static RGBColor GetDefaultValue()
        {
            return RGBColor.CreateDefault();
        }
    }
}
