using BRIVIRIO.ViewStatus;
using System;

namespace BRIVIRIO.InputSetting
{
    /// <summary>
    /// Builds the input section of the settings tree per model family; unlisted models throw
    /// ArgumentException.
    /// </summary>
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

                case ProductModel.LANLAREL62N1:
                case ProductModel.LANLAREL82N1:
                    settings = CreateDefaultInLANLARELSeries(model);
                    break;

                case ProductModel.Audio_Only__1:
                case ProductModel.Audio_Only__2:
                case ProductModel.Audio_Only__3:
                case ProductModel.Audio_Only__4:
                case ProductModel.Audio_SDI__1:
                case ProductModel.Audio_SDI__2:
                case ProductModel.Audio_SDI__3:
                case ProductModel.Audio_SDI__4:
                    settings = CreateDefaultInFDX2Series(model);
                    break;

                default:
                    throw new ArgumentException();
            }

            return settings;
        }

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
            // Like the other sections for this family, the key is a fixed literal rather than a
            // menu ID.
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
