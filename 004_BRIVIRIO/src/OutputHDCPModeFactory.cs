/*
 * Builds the output HDCP mode node for the LANLAREL and FDX_S models and turns its integer code
 * into text whose meaning depends on the series. LANLAREL codes are 0 for Auto and 1 for
 * InputOnly. FDX_S codes are 0 for HDCP22, 1 for HDCP14, 2 for InputOnly and 3 for Disable. In
 * both series, -2 is shown as "--". ConvertToString picks the table by model, Parse reads only
 * LANLAREL labels, and CreateDefaultFunc supplies a default taken from a board value at the moment
 * it is called.
 */
namespace BRIVIRIO
{
    using BRIVIRIO.Properties;
    using System;

    using ValueType = System.Int32;

    public class OutputHDCPModeFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            var resultNode = default(StoreNode);
            var caseLANLAREL = (model == ProductModel.LANLAREL_01UHD) || (model == ProductModel.LANLAREL_01HD);
            var caseFDX2 = (model == ProductModel.FDX_S16U) || (model == ProductModel.FDX_S16) || (model == ProductModel.FDX_S32U) || (model == ProductModel.FDX_S32)
                || (model == ProductModel.FDX_S08U) || (model == ProductModel.FDX_S08) || (model == ProductModel.FDX_S64U) || (model == ProductModel.FDX_S64);
            // Any model outside the two series throws ArgumentException below.
            if (caseLANLAREL)
            {
                resultNode = new StoreNode(OutputSettingMenu.OutputHDCPMode.ToID(), null, null, null, null, null);
                // LANLAREL entries default to 0 (Auto), while X2 entries on line 894 default to 1,
                // which is HDCP14 in that series.
                var node = new StoreNode("1", GetDefaultValue(), IsValidValue, GetDefaultValue(), null, null);
                resultNode.Nodes.Add(node);
            }
            else if (caseFDX2)
            {
                resultNode = new StoreNode("HDCP_OUTPUT_MODE", null, null, null, null, null);
                // FDX_S nodes use the fixed name "HDCP_OUTPUT_MODE", with one child per output,
                // named "1" through model.Output().
                for (var i = 1; i <= model.Output(); ++i)
                {
                    var node = new StoreNode(i.ToString(), 1, IsValidValue, 1, null, null);
                    resultNode.Nodes.Add(node);
                }
            }
            else { throw new ArgumentException(); }

            return resultNode;
        }

        static bool IsValidValue(object value)
        {
            if (!(value is ValueType)) { return false; }
            // Emulate mode accepts only -2, 0 and 1, so FDX_S codes 2 and 3 fail there. Other
            // modes accept any int.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var number = (ValueType)value;
                if (number == -2) { return true; }
                if (number < 0) { return false; }
                if (1 < number) { return false; }
            }

            return true;
        }

        static ValueType GetDefaultValue()
        {
            return 0;
        }

        public static string ConvertToString(ProductModel model, ValueType value)
        {
            // The same stored number gives different text per series; for example, 1 is InputOnly
            // on LANLAREL and HDCP14 on X2.
            switch (model)
            {
            case ProductModel.LANLAREL_01UHD:
            case ProductModel.LANLAREL_01HD:
                return OutputHDCPModeFactory.ConvertToStringInLANLARELSeries(value);
            case ProductModel.FDX_S16U:
            case ProductModel.FDX_S16:
            case ProductModel.FDX_S32U:
            case ProductModel.FDX_S32:
            case ProductModel.FDX_S08U:
            case ProductModel.FDX_S08:
            case ProductModel.FDX_S64U:
            case ProductModel.FDX_S64:
                return OutputHDCPModeFactory.ConvertToStringInFDX2Series(value);
            // Models outside the two series throw even when the code itself is valid.
            default: throw new ArgumentException();
            }
        }

        public static string ConvertToStringInLANLARELSeries(ValueType value)
        {
            switch (value)
            {
            case 0:
                return Resources.Auto;

            case 1:
                return Resources.InputOnly;

            case -2:
                return "--";

            default:
                // For example, 2 and 3, which are valid FDX_S codes, throw ArgumentException for
                // LANLAREL.
                throw new ArgumentException();
            }
        }

        public static string ConvertToStringInFDX2Series(ValueType value)
        {
            switch (value)
            {
            case 0:
                return Resources.HDCP22;

            case 1:
                return Resources.HDCP14;

            case 2:
                return Resources.InputOnly;

            case 3:
                return Resources.Disable;

            case -2:
                return "--";

            default:
                // Unlisted codes, including -1, throw ArgumentException.
                throw new ArgumentException();
            }
        }

        public static ValueType Parse(string text)
        {
            // Only the LANLAREL labels are understood; X2 labels such as HDCP22 throw
            // ArgumentException.
            if (text == Resources.Auto) { return 0; }
            if (text == Resources.InputOnly) { return 1; }
            throw new ArgumentException();
        }

        public static Func<object> CreateDefaultFunc(ProductModelUnit unit, int number)
        {
            // BoadMath.GetBoardNumber turns the output number into a board number. The path to
            // that board's value is built once here, outside the returned function.
            var boardNumber = BoadMath.GetBoardNumber(number);

            var path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, "BOARD,OUTPUT_BOARD", boardNumber.ToString());
            Func<object> GetDefaultValue = () =>
            {
                // The value is read each time the function runs, not when it is created, so later
                // changes to the unit are seen. The unboxing cast needs a boxed int and throws for
                // anything else.
                var assyType = (ValueType)unit.GetValue(path);
                // 104 or 106 gives 0, and any other number gives 1. In the FDX_S table, these
                // codes read as HDCP22 and HDCP14 respectively.
                if ((assyType == 104) || (assyType == 106)) { return 0; }
                return 1;
            };

            return GetDefaultValue;
        }
    }
}
