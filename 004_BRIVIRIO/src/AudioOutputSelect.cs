/*
 * Keeps the audio output selection, W1 to W4, for each output of the FDX S-series models.
 * CreateEntity makes one AUDIO_OUT_SELECT child per output, each starting at 1. IsValidValue
 * accepts -2 and 1 to 4 in Emulate mode. ConvertToString and Parse translate those same five
 * values to "--" and "W1" to "W4" and back, so a value that is shown and read back is unchanged.
 */
using System;

namespace BRIVIRIO
{
    internal class AudioOutputSelect
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode tree = null;
            switch (model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    tree = new StoreNode(@"AUDIO_OUT_SELECT", null);
                    for (int output = 1; output <= ProductModelExtension.Output(model); output++)
                    {
                        var node = new StoreNode(output.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue());
                        tree.Nodes.Add(node);
                    }
                    break;
                default:
                    // Models outside the FDX S-series have no such tree and throw.
                    throw new ArgumentException();
            }

            return tree;
        }

        private static bool IsValidValue(dynamic value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var iValue = (int)value;
                // -2 ("--") is what the reply stores for the other three entries of each block.
                if (iValue == -2)
                {
                    return true;
                }

                // Zero is rejected because the selection codes start at 1. Outside Emulate mode
                // any int passes.
                if (iValue < 1)
                {
                    return false;
                }

                if (4 < iValue)
                {
                    return false;
                }

                return true;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 1;
        }

        /// <summary>
        /// The model argument is ignored. A value of 0, or any code above 4, throws; for example, 3
        /// gives "W3".
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case -2: return "--";
                case 1: return "W" + 1.ToString();
                case 2: return "W" + 2.ToString();
                case 3: return "W" + 3.ToString();
                case 4: return "W" + 4.ToString();
                default: throw new ArgumentException();
            }
        }

        /// <summary>
        /// "--" maps back to -2, so the placeholder survives a round trip through ConvertToString.
        /// Any other text throws.
        /// </summary>
        public static int Parse(string text)
        {
            if (text == ("W" + 1.ToString()))
            {
                return 1;
            }
            if (text == ("W" + 2.ToString()))
            {
                return 2;
            }
            if (text == ("W" + 3.ToString()))
            {
                return 3;
            }
            if (text == ("W" + 4.ToString()))
            {
                return 4;
            }
            if (text == "--")
            {
                return -2;
            }

            throw new ArgumentException();
        }
    }
}
