/*
 * Holds the audio stable-wait level (Off, Short, Mid or Long) for the MSD_6203 and FDX S-series
 * models. CreateEntity makes one AUDIO_STABLE_WAIT child per input, each starting at 2 (Mid).
 * ConvertToString turns codes 0 to 3 into those texts, and both -1 and -2 into "--". Parse maps
 * the texts back, and "--" always becomes -2.
 */
using System;

namespace BRIVIRIO
{
    internal class AudioStableWait
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode tree = null;
            switch (model)
            {
                case ProductModel.MSD_6203:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    tree = new StoreNode(@"AUDIO_STABLE_WAIT", null);
                    // The loop counts up to the model's input count, even though the variable is
                    // named output.
                    for (int output = 1; output <= ProductModelExtension.Input(model); output++)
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

        private static bool IsValidValue(dynamic value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var iValue = (int)value;
                // -1 and -2 ("--") are stored from the reply as they are.
                if (iValue == -1 || iValue == -2)
                {
                    return true;
                }

                // After the two placeholders, any remaining negative value is rejected, so only 0
                // to 3 pass. Outside Emulate mode any int passes.
                if (iValue < 0)
                {
                    return false;
                }

                if (3 < iValue)
                {
                    return false;
                }

                return true;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 2;
        }

        /// <summary>
        /// The model is not used. Any code other than -2, -1 and 0 to 3 throws.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case 0: return Properties.Resources.Off;
                case 1: return Properties.Resources.Short;
                case 2: return Properties.Resources.Mid;
                case 3: return Properties.Resources.Long;
                case -2:
                case -1:
                    return "--";
                default: throw new ArgumentException();
            }
        }

        /// <summary>
        /// Because "--" parses to -2, a stored -1 that is shown and read back returns as -2.
        /// Unknown text throws.
        /// </summary>
        public static int Parse(string text)
        {
            if (text == Properties.Resources.Off)
            {
                return 0;
            };

            if (text == Properties.Resources.Short)
            {
                return 1;
            };

            if (text == Properties.Resources.Mid)
            {
                return 2;
            }

            if (text == Properties.Resources.Long)
            {
                return 3;
            }

            if (text == "--")
            {
                return -2;
            }

            throw new ArgumentException();
        }
    }
}
