/*
 * Models the multi-audio channel setting as a tree and maps its codes 0 to 9 to display text.
 * CreateEntity picks a shape by model: the MSC and FDX 2303/2603 models get one child per input,
 * and the two LANLAREL models get a single child "1". Every child starts at 0 (Auto) and is
 * checked by IsValidValue, whose Emulate range of 0 to 9 matches the codes ConvertToString knows.
 * Parse is the inverse of ConvertToString, so a value that is shown and read back keeps its code.
 */
using System;

namespace BRIVIRIO
{
    public class AudioChannelFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode tree = null;

            switch(model)
            {
                case ProductModel.MSC_2303:
                case ProductModel.MSC_2603:
                case ProductModel.FDX_2303:
                case ProductModel.FDX_2603:
                    tree = new StoreNode(AudioMenu.MultiAudio.ToID(), null);
                    for(int input = 1; input <= ProductModelExtension.Input(model); input++)
                    {
                        // Each per-input child gets GetDefaultValue() both as its second argument
                        // and as its last argument.
                        var node = new StoreNode(input.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue());
                        tree.Nodes.Add(node);
                    }
                    break;

                case ProductModel.LANLAREL_01HD:
                case ProductModel.LANLAREL_01UHD:
                    tree = new StoreNode(AudioMenu.MultiAudio.ToID(), null);
                    // Unlike the per-input children above, this single child passes null as its
                    // last argument.
                    var defaultNode = new StoreNode("1", GetDefaultValue(), IsValidValue, null);
                    tree.Nodes.Add(defaultNode);
                    break;

                // Any other model has no multi-audio tree and throws.
                default: throw new ArgumentException();
            }

            return tree;
        }

        /// <summary>
        /// A non-int value fails at once. The range of 0 to 9 applies only in Emulate mode; in
        /// every other mode any int passes.
        /// </summary>
        private static bool IsValidValue(dynamic value)
        {
            if (!(value is int))
            {
                return false;
            }

            if(ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var iValue = (int)value;
                if (iValue < 0)
                {
                    return false;
                }

                if (9 < iValue)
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
        /// The model is not used. Code 0 is Auto and 1 is DownMix. Codes 2 to 5 are the stereo
        /// pairs CH1/2 to CH7/8, and 6 to 9 are the same pairs in mono, so 7 gives CH3And4Mono.
        /// Anything else throws.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch(value)
            {
                case 0: return Properties.Resources.Auto;
                case 1: return Properties.Resources.DownMix;
                case 2: return Properties.Resources.CH1And2Stereo;
                case 3: return Properties.Resources.CH3And4Stereo;
                case 4: return Properties.Resources.CH5And6Stereo;
                case 5: return Properties.Resources.CH7And8Stereo;
                case 6: return Properties.Resources.CH1And2Mono;
                case 7: return Properties.Resources.CH3And4Mono;
                case 8: return Properties.Resources.CH5And6Mono;
                case 9: return Properties.Resources.CH7And8Mono;
                default: throw new ArgumentException();
            }
        }

        /// <summary>
        /// Compares the text with each resource in code order and returns the first match. Text
        /// that matches none of them throws ArgumentException.
        /// </summary>
        public static int Parse(string text)
        {
            if (text == Properties.Resources.Auto)
            {
                return 0;
            };

            if (text == Properties.Resources.DownMix)
            {
                return 1;
            }

            if (text == Properties.Resources.CH1And2Stereo)
            {
                return 2;
            };

            if (text == Properties.Resources.CH3And4Stereo)
            {
                return 3;
            }

            if (text == Properties.Resources.CH5And6Stereo)
            {
                return 4;
            };

            if (text == Properties.Resources.CH7And8Stereo)
            {
                return 5;
            }

            if (text == Properties.Resources.CH1And2Mono)
            {
                return 6;
            }

            if (text == Properties.Resources.CH3And4Mono)
            {
                return 7;
            }

            if (text == Properties.Resources.CH5And6Mono)
            {
                return 8;
            }

            if (text == Properties.Resources.CH7And8Mono)
            {
                return 9;
            }

            throw new ArgumentException();
        }
    }
}
