/*
 * Builds the INPUT_BOARD group for FDX models and converts input board codes to resource text and
 * back. Each board carries four inputs, so the group holds one slot per four inputs, every slot
 * starting at 0, which displays as Resources.BoardOff. The code table has gaps: 0, 1, 2 and 4,
 * then 101, 102, 104 and 108. Any other code, unmatched text or unlisted model throws
 * ArgumentException. EDIDDataFactory.CreateDefaultFunc reads these codes to choose a default EDID
 * resolution.
 */
using System;
using BRIVIRIO.Properties;

namespace BRIVIRIO
{
    /// <summary>
    /// 入力ボード
    /// </summary>
    public class InputBoard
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
                    group = new StoreNode("INPUT_BOARD");
                    // Integer division sets the board count, so 16 inputs give slots "1" to "4". A
                    // count that is not a multiple of four drops the remainder, so 10 inputs would
                    // give 2 slots.
                    for (var i = 1; i <= model.Input() / 4; i++)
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
        /// Outside Emulate mode every boxed int is accepted, and in Emulate mode nothing is
        /// accepted, not even the default 0.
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
        /// The model only gates entry to the shared table and plays no further part in the result.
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
            // Codes in the gaps, such as 3, 100 or 103, have no text and throw.
            switch (value)
            {
                case 0:
                    return Resources.BoardOff;

                case 1:
                    return Resources.FDX_SIV4H;

                case 2:
                    return Resources.FDX_SIV4T;

                case 4:
                    return Resources.FDX_SIV4S;

                case 101:
                    return Resources.FDX_SIV4UH;

                case 102:
                    return Resources.FDX_SIV4UT;

                case 104:
                    return Resources.FDX_SIV4US;

                case 108:
                    return Resources.FDX_SIV4UC;

                default:
                    throw new ArgumentException();
            }
        }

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
        /// 104 to Resources.FDX_SIV4US to 104, as long as the eight resource strings all differ.
        /// </summary>
        public static int ParseInFDX2Series(string text)
        {
            if (text == Resources.BoardOff)
            {
                return 0;
            }
            if (text == Resources.FDX_SIV4H)
            {
                return 1;
            }
            if (text == Resources.FDX_SIV4T)
            {
                return 2;
            }
            if (text == Resources.FDX_SIV4S)
            {
                return 4;
            }
            if (text == Resources.FDX_SIV4UH)
            {
                return 101;
            }
            if (text == Resources.FDX_SIV4UT)
            {
                return 102;
            }
            if (text == Resources.FDX_SIV4US)
            {
                return 104;
            }
            if (text == Resources.FDX_SIV4UC)
            {
                return 108;
            }

            throw new ArgumentException();
        }
    }
}
