/*
 * Keeps the SDI audio group pair, primary and secondary, for each output of the FDX S-series
 * models. CreateEntity makes one SDI_AUDIO_GROUP child per output; its value is an SDIAudioGroup
 * object, starting at primary 1 and secondary 2. ConvertToString writes the pair as labelled group
 * names, and the two *AudioString methods give the raw numbers. Parse maps a single group name
 * back to its number.
 */
using System;

namespace BRIVIRIO
{
    internal class SDIOutputAudioGroup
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
                    tree = new StoreNode(@"SDI_AUDIO_GROUP", null);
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

        private static bool IsValidValue(dynamic value)
        {
            // Unlike the int settings, the value must be an SDIAudioGroup; a boxed int fails.
            if (!(value is SDIAudioGroup))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var audioGroup = (SDIAudioGroup)value;
                // In Emulate mode each field must be 0 to 4. Outside Emulate mode any
                // SDIAudioGroup passes.
                if (audioGroup.PrimaryAudio < 0 || 4 < audioGroup.PrimaryAudio)
                {
                    return false;
                }

                if (audioGroup.SecoundaryAudio < 0 || 4 < audioGroup.SecoundaryAudio)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Each call returns a new object, so the two arguments of each child are separate
        /// instances.
        /// </summary>
        private static SDIAudioGroup GetDefaultValue()
        {
            return new SDIAudioGroup(1, 2);
        }

        /// <summary>
        /// Builds "Primary:&lt;group&gt; Secoundary:&lt;group&gt;" from the resources. For example,
        /// (1, 2) gives Primary + ":" + SDIAudioGroup1 + " " + Secoundary + ":" + SDIAudioGroup2.
        /// </summary>
        public static string ConvertToString(ProductModel model, SDIAudioGroup value)
        {
            var text = string.Empty;

            text += Properties.Resources.Primary + ":";
            switch (value.PrimaryAudio)
            {
                // A -2 in either field discards any text built so far and returns "--" on its own.
                case -2: return "--";
                case 1: text += Properties.Resources.SDIAudioGroup1; break;
                case 2: text += Properties.Resources.SDIAudioGroup2; break;
                case 3: text += Properties.Resources.SDIAudioGroup3; break;
                case 4: text += Properties.Resources.SDIAudioGroup4; break;
                // Only -2 and 1 to 4 are handled here; 0 or any other value throws.
                default: throw new ArgumentException();
            }

            text += " " + Properties.Resources.Secoundary + ":";
            switch (value.SecoundaryAudio)
            {
                case -2: return "--";
                case 1: text += Properties.Resources.SDIAudioGroup1; break;
                case 2: text += Properties.Resources.SDIAudioGroup2; break;
                case 3: text += Properties.Resources.SDIAudioGroup3; break;
                case 4: text += Properties.Resources.SDIAudioGroup4; break;
                default: throw new ArgumentException();
            }

            return text;
        }

        /// <summary>
        /// Returns the number as plain digits, such as "1", with no resource text;
        /// SecoundaryAudioString does the same for the second field.
        /// </summary>
        public static string PrimaryAudioString(ProductModel model, SDIAudioGroup value)
        {
            return value.PrimaryAudio.ToString();
        }

        public static string SecoundaryAudioString(ProductModel model, SDIAudioGroup value)
        {
            return value.SecoundaryAudio.ToString();
        }

        /// <summary>
        /// Maps a group name to its code, 1 to 4, as ConvertToString uses them, so SDIAudioGroup1
        /// gives 1 and SDIAudioGroup4 gives 4. Unknown text throws.
        /// </summary>
        public static int Parse(string text)
        {
            if (text == Properties.Resources.SDIAudioGroup1)
            {
                return 1;
            };

            if (text == Properties.Resources.SDIAudioGroup2)
            {
                return 2;
            };

            if (text == Properties.Resources.SDIAudioGroup3)
            {
                return 3;
            }

            if (text == Properties.Resources.SDIAudioGroup4)
            {
                return 4;
            };

            throw new ArgumentException();
        }
    }
}
