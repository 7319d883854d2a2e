/*
 * Builds the INPUT_LIP_SYNC tree for the MSC and FDX 2303/2603 models: one child per input, named
 * from "1", each starting at 0. Its validator accepts only ints, and in Emulate mode only 0 to 8.
 * No text conversion is offered here.
 */
using System;

namespace BRIVIRIO
{
    internal class InputLipSync
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode tree = null;
            switch (model)
            {
                case ProductModel.MSC_2303:
                case ProductModel.MSC_2603:
                case ProductModel.FDX_2303:
                case ProductModel.FDX_2603:
                    tree = new StoreNode(@"INPUT_LIP_SYNC", null);
                    // The loop bound is the input count, even though the variable is named output.
                    for (int output = 1; output <= ProductModelExtension.Input(model); output++)
                    {
                        var node = new StoreNode(output.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue());
                        tree.Nodes.Add(node);
                    }
                    break;
                default:
                    throw new ArgumentException();
            }

            return tree;
        }

        /// <summary>
        /// A non-int always fails. Outside Emulate mode any int passes.
        /// </summary>
        private static bool IsValidValue(dynamic value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var iValue = (int)value;
                if (iValue < 0)
                {
                    return false;
                }

                if (8 < iValue)
                {
                    return false;
                }

                return true;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }
    }
}
