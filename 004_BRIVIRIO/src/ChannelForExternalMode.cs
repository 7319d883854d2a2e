/*
 * Builds the CH._FOR_EXTERNAL_MODE group for FDX models, with one integer setting per input, and
 * formats a setting for display. Each setting starts at 1, and in Emulate mode only -1 and 0 to 64
 * pass validation.
 */
using System;
using BRIVIRIO.Properties;

namespace BRIVIRIO
{
    /// <summary>
    /// 外部同期動作モード切換 → 外部同期CH設定 → CH. for 外部モード画面ファクトリ
    /// </summary>
    public class ChannelForExternalMode
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode group;
            switch (model)
            {
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    group = new StoreNode("CH._FOR_EXTERNAL_MODE");
                    // Node names run from "1" to model.Input(), one per input channel.
                    for (var i = 1; i <= model.Input(); i++)
                    {
                        var node = new StoreNode(i.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue());
                        group.Nodes.Add(node);
                    }
                    break;

                default:
                    throw new ArgumentException();
            }

            return group;
        }

        public static string ConvertToString(ProductModel model, int value)
        {
            // -1 shows as "--", and any other value is appended to Resources.Out, so 3 becomes
            // Resources.Out followed by "3". The model argument is not used.
            if (value == -1) return "--";
            return Resources.Out + value;
        }

        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            var intValue = (int)value;

            // Outside Emulate mode any int passes, but inside it the range check below applies, so
            // 65 or -2 is rejected.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                if (intValue == -1) return true;
                if (0 <= intValue && intValue <= 64) return true;

                return false;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 1;
        }
    }
}
