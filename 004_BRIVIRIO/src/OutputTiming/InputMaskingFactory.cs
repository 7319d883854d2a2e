
/*
 * Builds the input masking entity for MSD62 series models, with one child per output numbered from
 * 1. Each child comes from MSD54SeriesOutputMaskingFactory.CreateDefault for that model and output
 * number, and other models yield null.
 */
namespace BRIVIRIO.OutputTiming
{
    public class InputMaskingFactory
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
                    node = new StoreNode(OutputTimingMenu.InputMasking.ToID());
                    for (int i = 1; i <= model.Output(); i++)
                    {
                        // A new factory instance is made for each output.
                        var childNode = new MSD54SeriesOutputMaskingFactory().CreateDefault(model, i);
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
