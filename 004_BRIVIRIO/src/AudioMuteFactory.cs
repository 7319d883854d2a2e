/*
 * Describes output mute for the LANLAREL and FDX S-series models and formats its values per model.
 * The LANLAREL models get a single child "1" that starts at 0 and has null as its last argument.
 * The FDX S-series models get one OUTPUT_MUTE child per output, starting at 1 with 1 as its last
 * argument. Values are 0, 1, or -2 for "--". ConvertToString picks its text table by model, and
 * the two tables give the same code different words, so the model passed in must match the one the
 * tree was built for.
 */
using System;

namespace BRIVIRIO
{
    public static class AudioMuteFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode tree = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01HD:
                case ProductModel.LANLAREL_01UHD:
                    // The root name here comes from AudioMenu.OutputMute.ToID(), while the FDX
                    // branch uses the literal "OUTPUT_MUTE".
                    tree = new StoreNode(AudioMenu.OutputMute.ToID(), null);
                    var defaultNode = new StoreNode("1", GetDefaultValue(), IsValidValue, null);
                    tree.Nodes.Add(defaultNode);
                    break;

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    tree = new StoreNode("OUTPUT_MUTE", null);
                    for (int output = 1; output <= ProductModelExtension.Output(model); output++)
                    {
                        // These children start at the literal 1, not at GetDefaultValue(), which
                        // returns 0.
                        var node = new StoreNode(output.ToString(), 1, IsValidValue, 1);
                        tree.Nodes.Add(node);
                    }
                    break;
                default: throw new ArgumentException();
            }

            return tree;
        }

        /// <summary>
        /// A non-int always fails. In Emulate mode only -2, 0 and 1 pass; in every other mode any
        /// int passes.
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
                if (iValue == -2)
                {
                    return true;
                }

                if (iValue == 0)
                {
                    return true;
                }

                if (iValue == 1)
                {
                    return true;
                }

                return false;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        /// <summary>
        /// Models outside both families throw, even when the value itself is valid.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (model)
            {
                case ProductModel.LANLAREL_01HD:
                case ProductModel.LANLAREL_01UHD:
                    return ConvertToStringLANLARELSeries(value);

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    return ConvertToStringFDX2Series(value);

                default: throw new ArgumentException();
            }

        }

        public static string ConvertToStringLANLARELSeries(int value)
        {
            switch (value)
            {
                case 0: return Properties.Resources.Off;
                case 1: return Properties.Resources.On;
                case -2: return "--";
                default: throw new ArgumentException();
            }
        }

        /// <summary>
        /// In this table 0 reads AudioMuteOn and 1 reads AudioMuteOff, the reverse of the LANLAREL
        /// table, where 0 is Off and 1 is On.
        /// </summary>
        public static string ConvertToStringFDX2Series(int value)
        {
            switch (value)
            {
                case 0: return Properties.Resources.AudioMuteOn;
                case 1: return Properties.Resources.AudioMuteOff;
                case -2: return "--";
                default: throw new ArgumentException();
            }
        }

        /// <summary>
        /// Only the Off and On texts are recognised, giving 0 and 1. The FDX texts and "--" throw
        /// ArgumentException.
        /// </summary>
        public static int Parse(string text)
        {
            if (text == Properties.Resources.Off)
            {
                return 0;
            };

            if (text == Properties.Resources.On)
            {
                return 1;
            };

            throw new ArgumentException();
        }
    }
}
