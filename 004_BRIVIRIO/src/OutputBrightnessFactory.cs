/*
 * Builds the output-brightness store entry and formats brightness values for display. LANLAREL
 * models key the parent by the OutputTimingMenu ID and FDX_S models by the literal
 * "OUTPUT_BRIGHTNESS". Both add one child per output, numbered from 1, with 100 as both value
 * arguments and no validator.
 */
using Resources = BRIVIRIO.Properties.Resources;

namespace BRIVIRIO
{
    public static class OutputBrightnessFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode entity = null;

            // Models not listed fall through, and the method returns null.
            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    entity = new StoreNode(OutputTimingMenu.OutputBrightness.ToID());
                    for (int o = 1; o <= model.Output(); o++)
                    {
                        var node = new StoreNode(o.ToString(), 100, null, 100);
                        entity.Nodes.Add(node);
                    }
                    break;
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    entity = new StoreNode("OUTPUT_BRIGHTNESS");
                    for (int o = 1; o <= model.Output(); o++)
                    {
                        var node = new StoreNode(o.ToString(), 100, null, 100);
                        entity.Nodes.Add(node);
                    }
                    break;
            }

            return entity;
        }

        public static string ConvertToString(ProductModel model, int value)
        {
            // The model is ignored. Any negative value shows as "--"; otherwise 75 becomes "75% ",
            // with a trailing space.
            if (value < 0) return "--";
            return value.ToString() + "% ";
        }
    }
}
