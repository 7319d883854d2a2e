/*
 * Builds the INPUT_OFFSET tree for the MSC and FDX 2303/2603 models: one child per output, each
 * starting at 0. Values must be ints, and in Emulate mode they are limited to 0 to 2. No text
 * conversion exists here.
 */
using System;

namespace BRIVIRIO
{
    internal class InputOffset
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
                    tree = new StoreNode(@"INPUT_OFFSET", null);
                    // These children follow the output count, while the lip-sync tree for the same
                    // models follows the input count.
                    for (int output = 1; output <= ProductModelExtension.Output(model); output++)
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
        /// Non-int values fail in every mode. Outside Emulate mode any int passes.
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

                if (2 < iValue)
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
