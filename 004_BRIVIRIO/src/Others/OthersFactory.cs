/*
 * Builds the LANLAREL others section, the FDX_S system-settings and view-status sections, and the
 * monitor status entity they share. Each section factory throws ArgumentException for models it
 * doesn't list, and every child factory it calls must also accept the model. LANLAREL keeps status
 * entries such as fan, temperature and voltage in the others section. FDX_S moves those entries
 * under VIEW_STATUS and leaves only the operation lock entries in SYSTEM_SETTINGS.
 */
using System;

namespace BRIVIRIO.Others
{
    public static class OthersFactory
    {
        public static StoreNode CreateDefault(ProductModel model)
        {
            StoreNode others = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    others = CreateDefaultInLANLAREL01Series(model);
                    break;

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    others = CreateDefaultInFDX2Series(model);
                    break;

                default:
                    // The 回路 models aren't listed, so they throw here as well.
                    throw new ArgumentException();
            }

            return others;
        }

        private static StoreNode CreateDefaultInLANLAREL01Series(ProductModel model)
        {
            // The LANLAREL section mixes status readouts with the operation lock, and uses one
            // TemperatureFactory entry instead of the per-board temperature entries that FDX_S
            // uses.
            return new StoreNode(ProductModelMenuExtension.ToID(ProductModelMenu.Others))
            {
                Nodes =
                {
                    InputStatusFactory.CreateEntity(model),
                    OperationLockFactory.CreateEntity(model),
                    MonitorStatusFactory.CreateEntity(model),
                    FanStatusFactory.CreateEntity(model),
                    TemperatureFactory.CreateEntity(model),
                    VoltageStatusFactory.CreateEntity(model),
                }
            };
        }

        private static StoreNode CreateDefaultInFDX2Series(ProductModel model)
        {
            return new StoreNode("SYSTEM_SETTINGS")
            {
                Nodes =
                {
                    OperationLockFactory.CreateEntity(model),
                    OperationLockTargetFactory.CreateEntity(model),
                },
            };
        }
    }

    /// <summary>
    /// Accepts FDX_S models only, and throws ArgumentException for any other model.
    /// </summary>
    public static class ViewStatusFactory
    {
        public static StoreNode CreateDefault(ProductModel model)
        {
            StoreNode settings = null;

            switch (model)
            {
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
                    throw new ArgumentException();
            }

            return settings;
        }

        /// <summary>
        /// The seven status entries are built in the listed order, and each factory must accept the
        /// FDX_S model it is given.
        /// </summary>
        private static StoreNode CreateDefaultInFDX2Series(ProductModel model)
        {
            return new StoreNode("VIEW_STATUS")
            {
                Nodes =
                {
                    // 入力信号ステータス
                    InputStatusFactory.CreateEntity(model),
                    // モニタステータス
                    MonitorStatusFactory.CreateEntity(model),
                    // ファン回転数
                    FanStatusFactory.CreateEntity(model),
                    // 入力ボード冷却器内部温度
                    InputBoardTemperatureFactory.CreateEntity(model),
                    // 出力ボード冷却器内部温度
                    OutputBoardTemperatureFactory.CreateEntity(model),
                    // 音声ボード冷却器内部温度
                    AudioBoardTemperatureFactory.CreateEntity(model),
                    // 電圧ステータス
                    VoltageStatusFactory.CreateEntity(model),
                }
            };
        }
    }

    public static class MonitorStatusFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    // LANLAREL models have one monitor status entry, under the OutputStatus menu ID.
                    node = new StoreNode(OthersMenuExtension.ToID(OthersMenu.OutputStatus));
                    // The child key is the int 1, not the string "1" used by the input entity
                    // factories.
                    node.Nodes.Add(new StoreNode(1, GetDefaultValue(), IsValidValue));
                    break;

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    node = new StoreNode("SINK_DEVICE_STATUS");
                    // FDX_S models get one child per input counted by model.Input(), not per
                    // output, keyed by int from 1; a count of zero leaves the node empty.
                    for (int i = 1; i <= model.Input(); i++)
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
            // Only the MonitorStatus type is checked, so any MonitorStatus passes in every mode.
            if (!(value is MonitorStatus monitorStatus)) return false;

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
            }

            return true;
        }

        private static MonitorStatus GetDefaultValue()
        {
            // Every child starts at MonitorStatus.Empty.
            return MonitorStatus.Empty;
        }
    }
}
