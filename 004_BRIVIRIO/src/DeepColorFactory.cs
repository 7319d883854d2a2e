/*
 * Builds the deep color settings node for the LANLAREL and FDX_S models and converts its integer
 * code to and from bit-depth text. ConvertToString maps 0, 1 and 2 to 24, 30 and 36 followed by
 * Resources.Bit, and maps -2 to "--". Parse reverses only those three bit-depth labels. Any other
 * model, code or label throws ArgumentException.
 */
namespace BRIVIRIO
{
    using BRIVIRIO.Properties;
    using System;

    using ValueType = System.Int32;

    public class DeepColorFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            var resultNode = default(StoreNode);
            var caseLANLAREL = (model == ProductModel.LANLAREL_01UHD) || (model == ProductModel.LANLAREL_01HD);
            var caseFDX2 = (model == ProductModel.FDX_S16U) || (model == ProductModel.FDX_S16) || (model == ProductModel.FDX_S32U) || (model == ProductModel.FDX_S32)
                || (model == ProductModel.FDX_S08U) || (model == ProductModel.FDX_S08) || (model == ProductModel.FDX_S64U) || (model == ProductModel.FDX_S64);
            // LANLAREL models get a single child "1", while X2 models get one child per output.
            if (caseLANLAREL)
            {
                // The parent ID comes from the output menu's ToID, unlike the fixed "DEEP_COLOR"
                // name used for FDX_S models.
                resultNode = new StoreNode(OutputSettingMenu.DeepColorOutput.ToID(), null, null, null, null, null);
                var node = new StoreNode("1", GetDefaultValue(), IsValidValue, GetDefaultValue(), null, null);
                resultNode.Nodes.Add(node);
            }
            else if (caseFDX2)
            {
                resultNode = new StoreNode("DEEP_COLOR", null, null, null, null, null);
                // There is one child per output, named from "1" up to model.Output() inclusive.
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
            // In Emulate mode only 0 and 1 pass; in any other mode every int is accepted.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var number = (ValueType)value;
                if (number == 0) { return true; }
                if (number == 1) { return true; }
                return false;
            }

            return true;
        }

        static ValueType GetDefaultValue()
        {
            return 0;
        }

        public static string ConvertToString(ProductModel model, ValueType value)
        {
            switch (value)
            {
            // Although written first, this branch is reached only when no case matches. For
            // example, 3 or -1 throws ArgumentException.
            default: throw new ArgumentException();

            case 0:
                return "24" + Resources.Bit;

            case 1:
                return "30" + Resources.Bit;

            case 2:
                return "36" + Resources.Bit;

            // -2 is rendered as "--", but Parse has no branch for "--", so feeding that text back
            // to Parse throws.
            case -2:
                return "--";
            }
        }

        public static ValueType Parse(string text)
        {
            if (text == "24" + Resources.Bit) { return 0; }
            if (text == "30" + Resources.Bit) { return 1; }
            if (text == "36" + Resources.Bit) { return 2; }
            // Text is compared exactly, so the input must match "24", "30" or "36" plus
            // Resources.Bit character for character.
            throw new ArgumentException();
        }
    }
}
