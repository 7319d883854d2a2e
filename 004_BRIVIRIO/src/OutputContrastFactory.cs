/*
 * Builds the output-contrast store entry, which holds one RGB value per output, and formats those
 * values as text. LANLAREL models key the parent by the OutputTimingMenu ID and FDX_S models by
 * "OUTPUT_CONTRAST"; the child setup is the same for both.
 */
using System;

using Resources = BRIVIRIO.Properties.Resources;

namespace BRIVIRIO
{
    public static class OutputContrastFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode entity = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    entity = new StoreNode(OutputTimingMenu.OutputContrast.ToID());
                    for (int o = 1; o <= model.Output(); o++)
                    {
                        // Each child gets two separate RGBColor(100, 100, 100) objects, one built
                        // inline and one from GetDefaultValue, and no validator.
                        var node = new StoreNode(o.ToString(), new RGBColor(100, 100, 100), null, GetDefaultValue());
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
                    entity = new StoreNode("OUTPUT_CONTRAST");
                    for (int o = 1; o <= model.Output(); o++)
                    {
                        var node = new StoreNode(o.ToString(), new RGBColor(100, 100, 100), null, GetDefaultValue());
                        entity.Nodes.Add(node);
                    }
                    break;
                default:
                    // Unlike the brightness factory, an unlisted model throws ArgumentException
                    // here instead of returning null.
                    throw new ArgumentException();
            }

            return entity;
        }

        private static RGBColor GetDefaultValue()
        {
            return new RGBColor(100, 100, 100);
        }

        public static string ConvertToString(ProductModel model, RGBColor value)
        {
            // Only Red is checked for a negative marker. A negative Red shows as "--" whatever
            // Green and Blue hold, and the model is ignored.
            if (value.Red < 0) return "--";
            // For RGBColor(100, 90, 80) this yields "R:100% G:90% B:80%".
            return "R:" + value.Red + "% " + "G:" + value.Green + "% " + "B:" + value.Blue + "%";
        }
    }
}
