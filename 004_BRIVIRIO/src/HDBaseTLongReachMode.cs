/*
 * Builds the HDBaseT long reach mode node, named "HDBT_LONG_REACH_MODE", for the four 18G models
 * and the eight FDX_S models. The node has one integer child per output, each defaulting to 0.
 * Values are checked only through IsValidValue, and no text conversion is done for this setting.
 */
namespace BRIVIRIO
{
    using System;

    class HDBaseTLongReachMode
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            var analogNode = default(StoreNode);
            var caseMD = model == ProductModel.FDX_44_18G;
            var caseFD = model == ProductModel.FDX_C4_18G;
            var caseHR = model == ProductModel.FDZ_44_18G;
            var caseMF = model == ProductModel.FDZ_C4_18G;
            var caseFDX2 = (model == ProductModel.FDX_S16U) || (model == ProductModel.FDX_S16) || (model == ProductModel.FDX_S32U) || (model == ProductModel.FDX_S32)
                || (model == ProductModel.FDX_S08U) || (model == ProductModel.FDX_S08) || (model == ProductModel.FDX_S64U) || (model == ProductModel.FDX_S64);
            // Both branches build identical nodes and differ only in which models reach them. Any
            // model outside both groups throws ArgumentException.
            if (caseMD || caseFD || caseHR || caseMF)
            {
                analogNode = new StoreNode("HDBT_LONG_REACH_MODE", null, null, null, null, null);
                for (var i = 1; i <= model.Output(); ++i)
                {
                    // Every output child gets the same default of 0 and the same validator.
                    var node = new StoreNode(i.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue(), null, null);
                    analogNode.Nodes.Add(node);
                }
            }
            else if (caseFDX2)
            {
                analogNode = new StoreNode("HDBT_LONG_REACH_MODE", null, null, null, null, null);
                for (var i = 1; i <= model.Output(); ++i)
                {
                    var node = new StoreNode(i.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue(), null, null);
                    analogNode.Nodes.Add(node);
                }
            }
            else { throw new ArgumentException(); }

            return analogNode;
        }

        static bool IsValidValue(object value)
        {
            if (!(value is int)) { return false; }
            // Emulate mode limits values to 0 or 1, so 2 and -1 both fail there. Outside Emulate,
            // every int passes.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var number = (int)value;
                if (number < 0) { return false; }
                if (1 < number) { return false; }
            }

            return true;
        }

        static int GetDefaultValue()
        {
            return 0;
        }
    }
}
