/*
 * Builds the background-colour subtree of the store: a root StoreNode with one child per output,
 * numbered from 1 up to model.Output(). Each child starts at, and defaults to,
 * RGBColor.CreateDefault(), which is called separately for the initial and the default value.
 * DST_MD models name the root with the OutputTimingMenu.BackgoundColor ID, FDX_S models use
 * "BACKGROUND_COLOR", and any other model gets null.
 */
namespace BRIVIRIO
{
    public static class BackColorFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode root = null;
            
            switch (model)
            {
                case ProductModel.DST_MD_U2I1:
                case ProductModel.DST_MD_U2I2:
                case ProductModel.DST_MD_U2I3:
                case ProductModel.DST_MD_U2B1:
                    root = new StoreNode(
                        OutputTimingMenuExtension.ToID(OutputTimingMenu.BackgoundColor)
                        );
                    for (int i = 1; i <= model.Output(); i++)
                    {
                        // Child IDs are "1", "2" and so on. Adding a child to root.Nodes makes
                        // root its parent, so the child's full path becomes "<root ID>,1".
                        var node = new StoreNode(
                            i.ToString(),
                            initData: GetDefaultValue(),
                            defaultValue: GetDefaultValue()
                            );

                        root.Nodes.Add(node);
                    }
                    break;        
                case ProductModel.FDX_S64:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                    root = new StoreNode(
                        "BACKGROUND_COLOR"
                        );
                    for (int i = 1; i <= model.Output(); i++)
                    {
                        var node = new StoreNode(
                             i.ToString(),
                             initData: GetDefaultValue(),
                             defaultValue: GetDefaultValue()
                             );

                        root.Nodes.Add(node);
                    }
                    break;
                default:
                    // Unlisted models return null rather than throwing, so callers must check the
                    // result.
                    break;
            }

            
            return root;
        }

        private static RGBColor GetDefaultValue()
        {
            return RGBColor.CreateDefault();
        }
    }
}
