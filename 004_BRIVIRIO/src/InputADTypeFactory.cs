/*
 * Builds the input AD type node for the four 18G models, with one integer child per output. It
 * maps the values 0 and 1 to the Digital and Analog labels. ConvertToString and Parse share the
 * two-entry table from GetPairs. An unknown value gives "--", and an unknown label gives -1.
 */
namespace BRIVIRIO
{
    using BRIVIRIO.Properties;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using ValueType = System.Int32;

    class InputADTypeFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            var analogNode = default(StoreNode);
            var caseMD = model == ProductModel.FDX_44_18G;
            var caseFD = model == ProductModel.FDX_C4_18G;
            var caseHR = model == ProductModel.FDZ_44_18G;
            var caseMF = model == ProductModel.FDZ_C4_18G;
            // Any model outside these four throws ArgumentException.
            if (caseMD || caseFD || caseHR || caseMF)
            {
                analogNode = new StoreNode("INPUT AD TYPE", null, null, null, null, null);
                for (var i = 1; i <= model.Output(); ++i)
                {
                    // Children default to 0, which GetPairs labels Digital.
                    var node = new StoreNode(i.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue(), null, null);
                    analogNode.Nodes.Add(node);
                }
            }
            else { throw new ArgumentException(); }

            return analogNode;
        }

        static bool IsValidValue(object value)
        {
            if (!(value is ValueType)) { return false; }
            // Only Emulate mode limits values to 0 or 1; other modes accept any int.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var number = (ValueType)value;
                if ((0 <= number) && (number <= 1)) { return true; }
                return false;
            }

            return true;
        }

        static ValueType GetDefaultValue()
        {
            return 0;
        }

        public static string ConvertToString(ProductModel model, int value)
        {
            var list = GetPairs();
            if (list.Any(s => s.Value == value))
            {
                return list.First(s => s.Value == value).Key;
            }
            // -1, which Parse returns for unknown text, also lands here and shows as "--".
            return "--";
        }

        public static int Parse(string text)
        {
            var list = GetPairs();
            if (list.Any(s => s.Key == text))
            {
                return list.First(s => s.Key == text).Value;
            }
            // -1 lies outside the 0 to 1 range, so IsValidValue rejects it in Emulate mode.
            return -1;
        }

        static List<KeyValuePair<string, int>> GetPairs()
        {
            var list = new List<KeyValuePair<string, int>>
            {
                new KeyValuePair<string, int>(Resources.Digital, 0),
                new KeyValuePair<string, int>(Resources.Analog, 1),
            };
            return list;
        }
    }
}
