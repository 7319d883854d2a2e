/*
 * Builds the default output-setting section for a product model. CreateDefault routes 回路, LANLAREL
 * and FDX_S models to a series builder and throws ArgumentException for any other model. Each
 * builder returns a new StoreNode whose children come from per-setting factories, added in the
 * listed order. The 回路 builder keys its root with the OutputTiming menu ID, LANLAREL with the
 * OutputSetting menu ID, and FDX_S with the literal "OUTPUT_SETTINGS".
 */
using System;

namespace BRIVIRIO.OutputSetting
{
    public static class OutputSettingFactory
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
                    // Unlisted models throw, so the null that settings starts with is never
                    // returned.
                    throw new ArgumentException();
            }

            return settings;
        }

        /// <summary>
        /// Twelve entries, including wipe colour, connector, HDCP retry and CEC, which neither the
        /// LANLAREL nor the FDX_S builder adds; each factory must accept the 回路 models.
        /// </summary>
        private static StoreNode CreateDefaultInMSD62Series(ProductModel model)
        {
            return new StoreNode(ProductModelMenuExtension.ToID(ProductModelMenu.OutputTiming))
            {
                Nodes =
                {
                    OutputEqualizer.CreateEntity(model),
                    OutputModeFactory.CreateEntity(model),
                    SyncOutput.CreateEntity(model),
                    NoSignalImage.CreateEntity(model),
                    VideoSwitchingEffect.CreateEntity(model),
                    SwitchingSpeed.CreateEntity(model),
                    WipeColor.CreateEntity(model),
                    OutputConnector.CreateEntity(model),
                    OutputHDCPModeFactory.CreateEntity(model),
                    HDCPRetry.CreateEntity(model),
                    DeepColorFactory.CreateEntity(model),
                    CECConnnection.CreateEntity(model),
                }
            };
        }

        private static StoreNode CreateDefaultInMSDSSeries(ProductModel model)
        {
            return new StoreNode(ProductModelMenuExtension.ToID(ProductModelMenu.OutputTiming))
            {
                Nodes =
                {
                    SyncSignalOutput.CreateEntity(model),
                    NoSignalImage.CreateEntity(model),
                    WipeColor.CreateEntity(model),
                    OutputConnector.CreateEntity(model),
                    OutputHDCPModeFactory.CreateEntity(model),
                    HDCPRetry.CreateEntity(model),
                    OutputEqualizer.CreateEntity(model),
                    HDBaseTLongReachMode.CreateEntity(model),
                    DeepColorFactory.CreateEntity(model),
                    VideoSwitchingEffect.CreateEntity(model),
                    SwitchingSpeed.CreateEntity(model),
                }
            };
        }

        /// <summary>
        /// LANLAREL gets only five entries: output mode, HDMI mode, HDCP mode, hot-plug-off mask
        /// and deep colour.
        /// </summary>
        private static StoreNode CreateDefaultInLANLARELSeries(ProductModel model)
        {
            return new StoreNode(ProductModelMenuExtension.ToID(ProductModelMenu.OutputSetting))
            {
                Nodes =
                {
                    OutputModeFactory.CreateEntity(model),
                    OutputHDMIModeFactory.CreateEntity(model),
                    OutputHDCPModeFactory.CreateEntity(model),
                    OutputHotPlugOffMaskFactory.CreateEntity(model),
                    DeepColorFactory.CreateEntity(model),
                }
            };
        }

        /// <summary>
        /// Thirteen entries, with SDI colour space, SDI output mode and DDC power found only here.
        /// OutputHDCPModeFactory and DeepColorFactory are called by all three builders that
        /// CreateDefault reaches, so a change to either affects every series.
        /// </summary>
        private static StoreNode CreateDefaultInFDX2Series(ProductModel model)
        {
            return new StoreNode("OUTPUT_SETTINGS")
            {
                Nodes =
                {
                    SyncSignalOutput.CreateEntity(model),
                    NoSignalImage.CreateEntity(model),
                    OutputHDCPModeFactory.CreateEntity(model),
                    OutputEqualizer.CreateEntity(model),
                    SignalFormat.CreateEntity(model),
                    HDBaseTLongReachMode.CreateEntity(model),
                    DeepColorFactory.CreateEntity(model),
                    VideoSwitchingEffect.CreateEntity(model),
                    OutputHDMIModeFactory.CreateEntity(model),
                    OutputHotPlugOffMaskFactory.CreateEntity(model),
                    DDCPowerOutput.CreateEntity(model),
                    SDIColorSpaceConvert.CreateEntity(model),
                    SDIOutputMode.CreateEntity(model),
                }
            };
        }
    }
}
