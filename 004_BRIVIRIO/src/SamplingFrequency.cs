/*
 * Holds the audio sampling frequency for each output of the MSC and FDX 2303/2603 models.
 * CreateEntity makes one SAMPLING_FREQUENCY child per output, each starting at 0 (Auto). Codes 0
 * to 6 stand for Auto and for 32, 44.1, 48, 88.2, 96 and 192 kHz. ConvertToString and Parse
 * translate between code and text, and IsValidValue's Emulate range of 0 to 6 covers the same
 * codes.
 */
using System;

namespace BRIVIRIO
{
    internal class SamplingFrequency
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
                    tree = new StoreNode(@"SAMPLING_FREQUENCY", null);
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
        /// A non-int always fails. Outside Emulate mode any int passes, including codes that
        /// ConvertToString cannot show.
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

                if (6 < iValue)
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
        /// The model is not used. For example, 3 gives "48kHz"; values outside 0 to 6 throw.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case 0: return Properties.Resources.Auto;
                case 1: return "32kHz";
                case 2: return "44.1kHz";
                case 3: return "48kHz";
                case 4: return "88.2kHz";
                case 5: return "96kHz";
                case 6: return "192kHz";
                default: throw new ArgumentException();
            }
        }

        /// <summary>
        /// Only Auto's text comes from the resources. The kHz texts are fixed literals, so they
        /// must match ConvertToString exactly. Unknown text throws.
        /// </summary>
        public static int Parse(string text)
        {
            if (text == Properties.Resources.Auto)
            {
                return 0;
            };

            if (text == "32kHz")
            {
                return 1;
            };

            if (text == "44.1kHz")
            {
                return 2;
            }

            if (text == "48kHz")
            {
                return 3;
            };

            if (text == "88.2kHz")
            {
                return 4;
            }

            if (text == "96kHz")
            {
                return 5;
            };

            if (text == "192kHz")
            {
                return 6;
            }

            throw new ArgumentException();
        }
    }
}
