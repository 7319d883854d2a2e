/*
 * Builds the HDCP retry count node for the four 18G models and converts its integer count to and
 * from text. -1 means retrying without end and is shown with Resources.HDCP_RETRY_ETERNAL. Every
 * other count is shown and parsed as a plain number.
 */
namespace BRIVIRIO
{
    using BRIVIRIO.Properties;
    using System;

    class HDCPRetry
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            var hdcpRtryNode = default(StoreNode);
            var caseMD = model == ProductModel.FDX_44_18G;
            var caseFD = model == ProductModel.FDX_C4_18G;
            var caseHR = model == ProductModel.FDZ_44_18G;
            var caseMF = model == ProductModel.FDZ_C4_18G;
            // Any model outside these four throws ArgumentException.
            if (caseMD || caseFD || caseHR || caseMF)
            {
                hdcpRtryNode = new StoreNode("HDCP_RETRY", null, null, null, null, null);
                for (var i = 1; i <= model.Output(); ++i)
                {
                    // Each output starts at a count of 1.
                    var node = new StoreNode(i.ToString(), 1, IsValidValue, 1, null, null);
                    hdcpRtryNode.Nodes.Add(node);
                }
            }
            else { throw new ArgumentException(); }

            return hdcpRtryNode;
        }

        static bool IsValidValue(object value)
        {
            if (!(value is int)) { return false; }

            // In Emulate mode, -1 and 0 to 100 pass, while for example -2 and 101 fail. Other
            // modes accept any int.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int n = (int)value;
                if (n == -1) { return true; }
                else if (n < 0) { return false; }
                else if (100 < n) { return false; }
            }

            return true;
        }

        static int GetDefaultValue()
        {
            return 0;
        }

        public static string ConvertToString(ProductModel model, int value)
        {
            if (value == -1)
            {
                return Resources.HDCP_RETRY_ETERNAL;
            }
            // For example, 5 is shown as "5", with no unit added.
            return value.ToString();
        }

        public static int Parse(string text)
        {
            if (text == Resources.HDCP_RETRY_ETERNAL)
            {
                return -1;
            }
            // Non-numeric text that is not the eternal label throws FormatException from
            // int.Parse.
            return int.Parse(text);
        }
    }
}
