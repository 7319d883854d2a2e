
/*
 * Builds the input size entity for MSD62 series models, with one child per output named "1" up to
 * model.Output(). Each child has a default of 0 and no initial value or validation predicate, and
 * any other model yields null instead of throwing.
 */
namespace BRIVIRIO.OutputTiming
{
    public class InputSizeFactory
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
                    node = new StoreNode(OutputTimingMenu.InputSize.ToID());
                    for (int i = 1; i <= model.Output(); i++)
                    {
                        var childNode = new StoreNode(i.ToString(),
                                defaultValue: 0
                                );
                        node.Nodes.Add(childNode);
                    }
                    break;
                default:
                    break;
            }
            return node;

        }
    }
}
