/*
 * Builds the per-output analog input type settings node for the four 18G models. It also maps the
 * stored integers 0 to 5 to and from localized labels. CreateEntity makes a parent node with one
 * integer child per output, and each child is checked by IsValidValue. ConvertToString and Parse
 * both search the same six-entry table from GetPairs. An unknown value shows as "--", and an
 * unknown label parses to -1.
 */
namespace BRIVIRIO
{
    using BRIVIRIO.Properties;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using ValueType = System.Int32;

    class AnalogInputTypeFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            var analogNode = default(StoreNode);
            var caseMD = model == ProductModel.FDX_44_18G;
            var caseFD = model == ProductModel.FDX_C4_18G;
            var caseHR = model == ProductModel.FDZ_44_18G;
            var caseMF = model == ProductModel.FDZ_C4_18G;
            // Any model other than these four throws ArgumentException, so callers must choose
            // this factory by model first.
            if (caseMD || caseFD || caseHR || caseMF)
            {
                analogNode = new StoreNode("ANALOG INPUT TYPE", null, null, null, null, null);
                // Children are named from "1" up to the model's output count inclusive. For an
                // Output() of 4, the names are "1", "2", "3" and "4".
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
            if (!(value is ValueType)) { return false; }
            // The 0 to 5 range is enforced only in Emulate mode; in any other mode every int
            // passes.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var number = (ValueType)value;
                if ((0 <= number) && (number <= 5)) { return true; }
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
            // Any and First each scan the table. An unmatched value, such as 6 or -1, falls
            // through to "--".
            if (list.Any(s => s.Value == value))
            {
                return list.First(s => s.Value == value).Key;
            }
            return "--";
        }

        public static int Parse(string text)
        {
            var list = GetPairs();
            if (list.Any(s => s.Key == text))
            {
                return list.First(s => s.Key == text).Value;
            }
            // -1 marks a label not found in the table, and it lies outside the 0 to 5 range that
            // Emulate mode accepts.
            return -1;
        }

        static List<KeyValuePair<string, int>> GetPairs()
        {
            // The list is rebuilt on each call, and each label carries an explicit number, so the
            // numbers do not depend on the order of the entries.
            var list = new List<KeyValuePair<string, int>>
            {
                new KeyValuePair<string, int>(Resources.Auto, 0),
                new KeyValuePair<string, int>(Resources.VideoAuto, 1),
                new KeyValuePair<string, int>(Resources.RGB, 2),
                new KeyValuePair<string, int>(Resources.Video, 3),
                new KeyValuePair<string, int>(Resources.YCbCr, 4),
                new KeyValuePair<string, int>(Resources.Y_C, 5),
            };
            return list;
        }
    }
}
