/*
 * Holds the audio input source chosen for each output of the MSC and FDX 2303/2603 models.
 * CreateEntity makes one AUDIO_INPUT_SELECTOR child per output, each starting at 0 (Digital).
 * ConvertToString maps codes 0, 1 and 2 to Digital, Analog1 and Analog2, and Parse maps them back.
 * IsValidValue's Emulate range of 0 to 2 matches these codes.
 */
using System;

namespace BRIVIRIO
{
    internal class AudioInputSelector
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
                    tree = new StoreNode(@"AUDIO_INPUT_SELECTOR", null);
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
        /// A non-int always fails. Only Emulate mode limits the int to 0 to 2; in every other mode
        /// any int passes.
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

                if (2 < iValue)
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
        /// The model is not used, and any code other than 0, 1 or 2 throws.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case 0: return Properties.Resources.Digital;
                // The analog texts are the Analog resource with the digit appended, so Parse must
                // build exactly the same strings to match them.
                case 1: return Properties.Resources.Analog + "1";
                case 2: return Properties.Resources.Analog + "2";
                default: throw new ArgumentException();
            }
        }

        /// <summary>
        /// Unknown text, including "--", throws ArgumentException.
        /// </summary>
        public static int Parse(string text)
        {
            if (text == Properties.Resources.Digital)
            {
                return 0;
            };

            if (text == Properties.Resources.Analog + "1")
            {
                return 1;
            };

            if (text == Properties.Resources.Analog + "2")
            {
                return 2;
            }

            throw new ArgumentException();
        }
    }
}
