
/*
 * Builds the input position entity for MSD62 series models, with one child per output numbered
 * from 1 and a VideoPosition(0, 0) default; other models yield null.
 */
namespace BRIVIRIO.OutputTiming
{
    public static class InputPositionFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;
            switch (model)
            {
                case ProductModel.MSD620:
                case ProductModel.MSD622:
                case ProductModel.MSD640:
                case ProductModel.MSD642:
                    node = new StoreNode(OutputTimingMenu.InputPosition.ToID());
                    for (int i = 1; i <= model.Output(); i++)
                    {
                        var childNode = new StoreNode(i.ToString(),
                                defaultValue: CreateDefaultValue()
                                );
                        node.Nodes.Add(childNode);
                    }
                    break;
                default:
                    break;
            }
            return node;
        }

        /// <summary>
        /// Returns a new VideoPosition on each call, so every child gets its own default object
        /// rather than a shared one.
        /// </summary>
        public static VideoPosition CreateDefaultValue()
        {
            return new VideoPosition(0, 0);
        }
    }
}
