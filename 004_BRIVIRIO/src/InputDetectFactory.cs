/*
 * Builds the no-input monitoring node for the LANLAREL and FDX_S models and converts its setting
 * to and from text shown in seconds. 0 means off, -1 is shown as "--", and any other number is
 * shown with the Resources.Sec suffix. New children start at 10. In Emulate mode, IsValidValue
 * allows 0 or 3 to 15.
 */
namespace BRIVIRIO
{
    using BRIVIRIO.Properties;
    using System;

    using ValueType = System.Int32;

    public static class InputDetectFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            var resultNode = default(StoreNode);
            var caseLANLAREL = (model == ProductModel.LANLAREL_01UHD) || (model == ProductModel.LANLAREL_01HD);
            var caseFDX2 = (model == ProductModel.FDX_S16U) || (model == ProductModel.FDX_S16) || (model == ProductModel.FDX_S32U) || (model == ProductModel.FDX_S32)
                || (model == ProductModel.FDX_S08U) || (model == ProductModel.FDX_S08) || (model == ProductModel.FDX_S64U) || (model == ProductModel.FDX_S64);
            // LANLAREL models get a single child "1" under a menu-derived ID, while X2 models get one
            // child per output under a fixed name.
            if (caseLANLAREL)
            {
                resultNode = new StoreNode(InputSettingMenu.InputVideoDetect.ToID(), null, null, null, null, null);
                var node = new StoreNode("1", GetDefaultValue(), IsValidValue, GetDefaultValue(), null, null);
                resultNode.Nodes.Add(node);
            }
            else if (caseFDX2)
            {
                resultNode = new StoreNode("NO_INPUT_MONITORING", null, null, null, null, null);
                // FDX_S models get one child per output, named "1" through model.Output().
                for (var i = 1; i <= model.Output(); ++i)
                {
                    var node = new StoreNode(i.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue(), null, null);
                    resultNode.Nodes.Add(node);
                }
            }
            else { throw new ArgumentException(); }

            return resultNode;
        }

        static bool IsValidValue(object value)
        {
            if (!(value is ValueType)) { return false; }
            // In Emulate mode, 0 and 3 to 15 pass, while 1, 2 and 16 fail. Other modes accept any
            // int.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var number = (ValueType)value;
                if (number == 0) { return true; }
                if ((3 <= number) && (number <= 15)) { return true; }
                return false;
            }

            return true;
        }

        static ValueType GetDefaultValue()
        {
            // 10 lies in the 3 to 15 range, so the default passes Emulate validation.
            return 10;
        }

        public static string ConvertToString(ProductModel model, ValueType value)
        {
            if (value == 0)
            {
                return Resources.Off;
            }
            else if (value == -1)
            {
                // -1 is shown as "--"; Parse turns "--" back into -1.
                return "--";
            }
            // For example, 10 becomes "10" followed by Resources.Sec, and Parse turns that text
            // back into 10.
            return value + Resources.Sec;
        }

        public static ValueType Parse(string text)
        {
            if (text == Resources.Off) { return 0; }
            if (text == "--") { return -1; }
            // Replace removes the suffix wherever it appears. Any leftover non-digits make
            // int.Parse throw FormatException.
            return int.Parse(text.Replace(Resources.Sec, string.Empty));
        }
    }
}
