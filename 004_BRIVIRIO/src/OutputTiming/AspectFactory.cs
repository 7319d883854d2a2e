/*
 * Builds the aspect entity for MSD62 series models. Each output gets one child, named "1" up to
 * model.Output(), which starts and defaults to 0 and is checked by IsValidValue. Other models get
 * null rather than an exception.
 */
namespace BRIVIRIO.OutputTiming
{
    public class AspectFactory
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
                    node = new StoreNode(OutputTimingMenu.Aspect.ToID());
                    // Numbering starts at 1, so a model with four outputs gets children "1" to
                    // "4".
                    for (int i = 1; i <= model.Output(); i++)
                    {
                        var childNode = new StoreNode(i.ToString(),
                                initData: GetDefaultValue(),
                                defaultValue: GetDefaultValue(),
                                predicate: IsValidValue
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
        /// Requires a boxed int, limited to 0 through 10 inclusive only in Emulate mode, so 11
        /// passes in any other mode.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var aspect = (int)value;
                if (aspect < 0)
                {
                    return false;
                }

                if (10 < aspect)
                {
                    return false;
                }
            }
            return true;
        }
        private static int GetDefaultValue()
        {
            return 0;
        }
    }
}
