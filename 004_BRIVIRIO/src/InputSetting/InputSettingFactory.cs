/*
 * Builds the default input-setting section of the settings tree for a product model. CreateDefault
 * picks a series builder by model and throws ArgumentException for any model outside the 回路,
 * LANLAREL and FDX_S groups. Each builder returns a new StoreNode whose children come from
 * per-setting CreateEntity factories, added in the listed order by the collection initializer. The
 * 回路 and LANLAREL roots are keyed by the InputSetting menu ID, and the FDX_S root by a fixed
 * string.
 */
using System;

namespace BRIVIRIO.InputSetting
{
    public static class InputSettingFactory
    {
        public static StoreNode CreateDefault(ProductModel model)
        {
            StoreNode settings = null;

            switch (model)
            {
                case ProductModel.回路_5:
                case ProductModel.回路_6:
                case ProductModel.回路_7:
                case ProductModel.回路_8:
                    settings = CreateDefaultInMSD62Series(model);
                    break;

                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    settings = CreateDefaultInLANLARELSeries(model);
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
                    // An unlisted model throws here rather than falling through, so the null that
                    // settings starts with is never returned.
                    throw new ArgumentException();
            }

            return settings;
        }

        /// <summary>
        /// Every listed factory is handed the same model, so each must accept the 回路 models or
        /// building the section throws.
        /// </summary>
        private static StoreNode CreateDefaultInMSD62Series(ProductModel model)
        {
            return new StoreNode(ProductModelMenuExtension.ToID(ProductModelMenu.InputSetting))
            {
                Nodes =
                {
                    InputDetectFactory.CreateEntity(model),
                    HDCPEnableFactory.CreateEntity(model),
                    InputHDBaseTLongReachMode.CreateEntity(model),
                    SDIAudioGroup.CreateEntity(model),
                }
            };
        }

        /// <summary>
        /// The LANLAREL models get only detection and HDCP entries; the long-reach and SDI entries are
        /// absent here.
        /// </summary>
        private static StoreNode CreateDefaultInLANLARELSeries(ProductModel model)
        {
            return new StoreNode(ProductModelMenuExtension.ToID(ProductModelMenu.InputSetting))
            {
                Nodes =
                {
                    InputDetectFactory.CreateEntity(model),
                    HDCPEnableFactory.CreateEntity(model),
                }
            };
        }

        private static StoreNode CreateDefaultInFDX2Series(ProductModel model)
        {
            // FDX_S uses a literal root key instead of the menu ID, and appends the dual-stream
            // and SDI input mode entries after the four entries it shares with the 回路 builder.
            return new StoreNode("INPUT_SETTINGS")
            {
                Nodes =
                {
                    InputDetectFactory.CreateEntity(model),
                    HDCPEnableFactory.CreateEntity(model),
                    InputHDBaseTLongReachMode.CreateEntity(model),
                    SDIAudioGroup.CreateEntity(model),
                    _3GSDIDualStream.CreateEntity(model),
                    SDIInputMode.CreateEntity(model),
                }
            };
        }
    }
}
