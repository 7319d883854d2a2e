/*
 * Builds the HDBaseT long-reach mode node for the FDX2 series and converts its 0 and 1 codes to
 * and from the Off and On resource labels. ConvertToString and Parse share the list from GetPairs,
 * so a pair added there extends both directions at once. Unlike most sibling converters, neither
 * method throws on unknown input.
 */
using BRIVIRIO.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO
{
    /// <summary>
    /// 入力HDBaseTロングリーチモード選択肢．
    /// </summary>
    class InputHDBaseTLongReachMode
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode retval = null;

            switch (model)
            {
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                    {
                        retval = new StoreNode(
                            "HDBT_LONG_REACH_MODE",
                            null,
                            null,
                            null,
                            null,
                            null);

                        // Children are keyed "1" to model.Output(), and each starts at 0, the Off
                        // code.
                        for (int i = 1; i <= model.Output(); i++)
                        {
                            var ps = new StoreNode(
                                i.ToString(),
                                GetDefaultValue(),
                                IsValidValue,
                                GetDefaultValue(),
                                null,
                                null);

                            retval.Nodes.Add(ps);
                        }

                        break;
                    }

                default:
                    {
                        throw new ArgumentException();
                    }
            }

            return retval;
        }

        private static bool IsValidValue(object value)
        {
            if (!(value is int)) { return false; }

            // Outside emulation any int passes; inside it only 0 and 1 do.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int v = (int)value;

                // 有効な入力値は以下とする。
                // 0: Off
                // 1: On

                if (v < 0 || 1 < v) { return false; }
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        public static string ConvertToString(ProductModel model, int value)
        {
            var pairs = GetPairs();

            // The list is scanned twice, once by Any and once by First. An unknown code such as 2
            // or -1 returns "--" instead of throwing, and the model argument is unused.
            if (pairs.Any(s => s.Value == value))
            {
                return pairs
                    .First(s => s.Value == value)
                    .Key;
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// Unmatched text, "--" included, returns -1 instead of throwing, so a value shown as "--"
        /// parses back to -1.
        /// </summary>
        public static int Parse(string text)
        {
            var pairs = GetPairs();

            if (pairs.Any(s => s.Key == text))
            {
                return pairs.First(s => s.Key == text).Value;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// A new list is built on each call, and its order decides which entry First returns if two
        /// labels ever compare equal.
        /// </summary>
        private static List<KeyValuePair<string, int>> GetPairs()
        {
            return new List<KeyValuePair<string, int>>
            {
                new KeyValuePair<string, int>(Resources.Off,0),
                new KeyValuePair<string, int>(Resources.On ,1),
            };
        }
    }
}
