/*
 * Builds the AUDIO_BOARD settings group for FDX models and converts audio board codes to and from
 * their display strings. CreateEntity makes one integer slot per audio board, each starting at 0
 * and checked by IsValidValue. ConvertToString and Parse send every listed FDX model to the
 * series-level tables, which map codes 0 to 3 to resource strings and back. Unlisted models, and
 * codes or strings outside the table, throw ArgumentException.
 */
using System;
using BRIVIRIO.Properties;

namespace BRIVIRIO
{
    /// <summary>
    /// オーディオボード
    /// </summary>
    public class AudioBoard
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode group;
            // FDX_S08 through FDX_S32U get a single audio board slot named "1", while the two S64
            // models get slots "1" and "2".
            switch (model)
            {
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S08:
                    group = new StoreNode("AUDIO_BOARD");
                    // The default code 0 is passed both as the starting value and as the default,
                    // and 0 displays as Resources.BoardOff.
                    group.Nodes.Add(new StoreNode("1", GetDefaultValue(), IsValidValue, GetDefaultValue()));

                    break;

                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    group = new StoreNode("AUDIO_BOARD");
                    // Slot names start at "1", so the two-slot case lines up with the one-slot
                    // case.
                    for (var i = 1; i <= 2; i++)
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
        /// Outside Emulate mode any boxed int is accepted. In Emulate mode every value is rejected,
        /// including the default 0, and a non-int such as a boxed long is rejected in both modes.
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
        /// The model only selects the table, and all eight FDX models share
        /// ConvertToStringInFDX2Series, so value 2 gives Resources.FDX_SOA12A for any of them.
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
            switch (value)
            {
                case 0:
                    return Resources.BoardOff;

                case 1:
                    return Resources.FDX_SAB4A;

                case 2:
                    return Resources.FDX_SOA12A;

                case 3:
                    return Resources.FDX_SAB64D;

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
        /// Undoes ConvertToStringInFDX2Series by exact string equality, tested in code order, so
        /// Resources.FDX_SAB64D gives 3 and text equal to none of the four strings throws.
        /// </summary>
        public static int ParseInFDX2Series(string text)
        {
            if (text == Resources.BoardOff)
            {
                return 0;
            }
            if (text == Resources.FDX_SAB4A)
            {
                return 1;
            }
            if (text == Resources.FDX_SOA12A)
            {
                return 2;
            }
            if (text == Resources.FDX_SAB64D)
            {
                return 3;
            }

            throw new ArgumentException();
        }
    }
}
