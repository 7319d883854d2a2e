/*
 * Builds and formats the analog output setting for the MSC and FDX 2303/2603 models. CreateEntity
 * makes an ANALOG_OUTPUT node with one child per output, each starting at 0 and checked by
 * IsValidValue. ConvertToString and Parse turn a value into text that starts with the Out
 * resource, and back again.
 */
using System;

namespace BRIVIRIO
{
    internal class AnalogOutput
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
                    tree = new StoreNode(@"ANALOG_OUTPUT", null);
                    // Children are named "1" up to ProductModelExtension.Output(model), and each
                    // gets GetDefaultValue() as both its second and its last argument.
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
        /// A non-int always fails. In Emulate mode the int must be 0 to 8; in every other mode any
        /// int passes.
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

        /// <summary>
        /// The model is not used. The text is the Out resource followed by the plain number, which
        /// is the form Parse strips again.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            return Properties.Resources.Out + value.ToString();
        }

        /// <summary>
        /// Removes every copy of the Out text and parses what is left, so Out + "3" gives 3. If
        /// anything other than an integer remains, int.Parse throws.
        /// </summary>
        public static int Parse(string text)
        {
            return int.Parse(text.Replace(Properties.Resources.Out, ""));
        }
    }
}
