/*
 * Builds the OUTPUT_BOARD group for FDX models and converts output board codes to resource text
 * and back. Each board drives four outputs, so the group holds one slot per four outputs, each
 * starting at 0, which displays as Resources.BoardOff. Valid codes are 0, 1, 2, 4 and 5, then 101,
 * 102 and 104 to 108. Any other code, unmatched text or unlisted model throws ArgumentException,
 * and the conversions depend only on the shared FDX table.
 */
using System;
using BRIVIRIO.Properties;

namespace BRIVIRIO
{
    /// <summary>
    /// 出力ボード
    /// </summary>
    public class OutputBoard
    {

        /// <summary>
        /// GP用のエンティティを生成する
        /// </summary>
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode group;
            switch (model)
            {
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    group = new StoreNode("OUTPUT_BOARD");
                    // Integer division sets the board count, so a model whose Output() is 32 gets
                    // slots "1" to "8". Any remainder below four is dropped.
                    for (var i = 1; i <= model.Output() / 4; i++)
                    {
                        var node = new StoreNode(i.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue());
                        group.Nodes.Add(node);
                    }

                    break;

                default:
                    throw new ArgumentException();
            }

            return group;
        }

        /// <summary>
        /// Outside Emulate mode any boxed int is accepted, and in Emulate mode every value is
        /// rejected, including the default 0.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                return false;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        /// <summary>
        /// Every listed FDX model maps to the same table, so code 5 gives Resources.FDX_SOV4TS on
        /// any of them.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (model)
            {
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    return ConvertToStringInFDX2Series(value);

                default:
                    throw new ArgumentException();
            }
        }

        public static string ConvertToStringInFDX2Series(int value)
        {
            // Codes 3, 6 to 100 and 103 have no entry and throw. Code 104 maps to
            // Resources.FDX_SOV2UHS and 106 to Resources.FDX_SOV1UHM, the two resource names
            // outside the SOV4 pattern.
            switch (value)
            {
                case 0:
                    return Resources.BoardOff;

                case 1:
                    return Resources.FDX_SOV4H;

                case 2:
                    return Resources.FDX_SOV4T;

                case 4:
                    return Resources.FDX_SOV4HS;

                case 5:
                    return Resources.FDX_SOV4TS;

                case 101:
                    return Resources.FDX_SOV4UH;

                case 102:
                    return Resources.FDX_SOV4UT;

                case 104:
                    return Resources.FDX_SOV2UHS;

                case 105:
                    return Resources.FDX_SOV4UTS;

                case 106:
                    return Resources.FDX_SOV1UHM;

                case 107:
                    return Resources.FDX_SOV4US;
                    
                case 108:
                    return Resources.FDX_SOV4UC;

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// The model only gates entry to the shared parser, and unlisted models throw before the
        /// text is examined.
        /// </summary>
        public static int Parse(ProductModel model, string text)
        {
            switch (model)
            {
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    return ParseInFDX2Series(text);

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Tests run in code order with exact string equality. Converting a listed code with
        /// ConvertToStringInFDX2Series and parsing the result gives the same code back, for example
        /// 106 to Resources.FDX_SOV1UHM to 106, as long as the twelve resource strings all differ.
        /// </summary>
        public static int ParseInFDX2Series(string text)
        {
            if (text == Resources.BoardOff)
            {
                return 0;
            }
            if (text == Resources.FDX_SOV4H)
            {
                return 1;
            }
            if (text == Resources.FDX_SOV4T)
            {
                return 2;
            }
            if (text == Resources.FDX_SOV4HS)
            {
                return 4;
            }
            if (text == Resources.FDX_SOV4TS)
            {
                return 5;
            }
            if (text == Resources.FDX_SOV4UH)
            {
                return 101;
            }
            if (text == Resources.FDX_SOV4UT)
            {
                return 102;
            }
            if (text == Resources.FDX_SOV2UHS)
            {
                return 104;
            }
            if (text == Resources.FDX_SOV4UTS)
            {
                return 105;
            }
            if (text == Resources.FDX_SOV1UHM)
            {
                return 106;
            }
            if (text == Resources.FDX_SOV4US)
            {
                return 107;
            }

            if (text == Resources.FDX_SOV4UC)
            {
                return 108;
            }

            // Text equal to none of the twelve strings, such as "--", reaches this throw.
            throw new ArgumentException();
        }
    }
}
