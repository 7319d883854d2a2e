/*
 * Builds the per-output CEC connection node for the four 18G models and converts its integer
 * setting to and from display text. 0 and 1 have fixed labels. Any other number is shown as the
 * Resources.In prefix followed by the number, and Parse strips that prefix to recover it.
 */
namespace BRIVIRIO
{
    using BRIVIRIO.Properties;
    using System;

    using ValueType = System.Int32;

    class CECConnnection
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            var cecNode = default(StoreNode);
            var caseMD = model == ProductModel.FDX_44_18G;
            var caseFD = model == ProductModel.FDX_C4_18G;
            var caseHR = model == ProductModel.FDZ_44_18G;
            var caseMF = model == ProductModel.FDZ_C4_18G;
            // Any model outside these four throws ArgumentException.
            if (caseMD || caseFD || caseHR || caseMF)
            {
                cecNode = new StoreNode("CEC_CONNECTION", null, null, null, null, null);
                for (var i = 1; i <= model.Output(); ++i)
                {
                    // Each output starts at 1, the selected-channel setting, rather than at 0.
                    var node = new StoreNode(i.ToString(), 1, IsValidValue, 1, null, null);
                    cecNode.Nodes.Add(node);
                }
            }
            else { throw new ArgumentException(); }

            return cecNode;
        }

        static bool IsValidValue(object value)
        {
            // Only the type is checked, in every mode, so any int is accepted, including
            // negatives.
            if (!(value is ValueType)) { return false; }

            return true;
        }

        static int GetDefaultValue()
        {
            return 0;
        }

        public static string ConvertToString(ProductModel model, int value)
        {
            if (value == 0)
            {
                return Resources.CEC_CONNECTION_NOT_CONNECTED;
            }
            else if (value == 1)
            {
                return Resources.CEC_CONNECTION_SELECTED_CHANNEL;
            }
            // For example, 3 becomes Resources.In followed by "3", and Parse turns that text back
            // into 3.
            return Resources.In + value.ToString();
        }

        public static int Parse(string text)
        {
            if (text == Resources.CEC_CONNECTION_NOT_CONNECTED)
            {
                return 0;
            }
            else if (text == Resources.CEC_CONNECTION_SELECTED_CHANNEL)
            {
                return 1;
            }
            // Replace removes every occurrence of the prefix, not only a leading one. Text that is
            // neither a label nor the prefix plus digits makes int.Parse throw FormatException.
            return int.Parse(text.Replace(Resources.In, ""));
        }
    }
}
