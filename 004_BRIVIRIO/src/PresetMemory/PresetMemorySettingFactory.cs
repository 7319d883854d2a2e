/*
 * Builds the preset memory section. CreateDefault accepts LANLAREL and FDX_S models and throws
 * ArgumentException for the rest, including the 回路 models. LANLAREL gets a root keyed by the menu
 * ID holding only the preset list. FDX_S gets a "PRESET_MEMORY" root holding the preset list
 * followed by the cross-point memory entry. PresetMemoryFactory fills one named slot per preset
 * counted by model.PresetMemory(), each checked by a name validator.
 */
using BRIVIRIO.PresetMemory;
using System;

namespace BRIVIRIO.PresetMemory
{
    /// <summary>
    /// Builds the preset memory section; only the LANLAREL, audio-only and audio-SDI models are
    /// supported, and any other model throws.
    /// </summary>
    public static class PresetMemorySettingFactory
    {
        public static StoreNode CreateDefault(ProductModel model)
        {
            StoreNode settings = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    settings = CreateDefaultInLANLAREL01Series(model);
                    break;

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    settings = CreateDefaultInFDX2Series(model);
                    break;

                default:
                    // Unlisted models throw, so the null that settings starts with is never
                    // returned.
                    throw new ArgumentException();
            }

            return settings;
        }

        private static StoreNode CreateDefaultInLANLAREL01Series(ProductModel model)
        {
            return new StoreNode(ProductModelMenuExtension.ToID(ProductModelMenu.PresetMemory))
            {
                Nodes =
                {
                    PresetMemoryFactory.CreateEntity(model)
                }
            };
        }

        /// <summary>
        /// CrossPointMemory.CreateEntity must also accept the FDX_S model, or building this section
        /// throws.
        /// </summary>
        private static StoreNode CreateDefaultInFDX2Series(ProductModel model)
        {
            return new StoreNode("PRESET_MEMORY")
            {
                Nodes =
                {
                    PresetMemoryFactory.CreateEntity(model),
                    CrossPointMemory.CreateEntity(model),
                }
            };
        }
    }

    public static class PresetMemoryFactory
    {
        /// <summary>
        /// Both series share one key from the PresetMemory menu ID, and every other model throws.
        /// </summary>
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    node = new StoreNode(PresetMemoryMenuExtension.ToID(PresetMemoryMenu.PresetMemory));
                    // Slots are keyed by int from 1 up to model.PresetMemory(), so a count of zero
                    // or less leaves the list empty.
                    for (int i = 1; i <= model.PresetMemory(); i++)
                    {
                        node.Nodes.Add(new StoreNode(i, GetDefaultValue(), IsValidValue));
                    }
                    break;

                default:
                    throw new ArgumentException();
            }

            return node;
        }

        private static bool IsValidValue(object value)
        {
            // Any value that isn't a string fails, including a null.
            if (!(value is string name)) return false;

            // In Emulate mode a name must be 1 to 10 characters, so "Studio A" (8 characters)
            // passes and an 11-character name fails. Other modes accept any string.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                // 10文字まで
                if (1 <= name.Length && name.Length <= 10)
                    return true;
                else
                    return false;
            }

            return true;
        }

        private static string GetDefaultValue()
        {
            // Each slot's name starts as an empty string.
            return string.Empty;
        }
    }
}
