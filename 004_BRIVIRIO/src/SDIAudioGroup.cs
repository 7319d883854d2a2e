/*
 * Holds a primary and a secondary SDI audio group number and builds the per-output node that
 * stores one such pair for the FDX2 series. Values are SDIAudioGroup instances instead of ints, so
 * IsValidValue checks the type and, in emulation, both fields. ConvertToString renders both fields
 * into one labelled string, the two per-field helpers print a single field as a number, and Parse
 * maps one group label back to its number.
 */
using BRIVIRIO.Properties;
using System;

namespace BRIVIRIO
{
    /// <summary>
    /// Sdiオーディオグループ選択肢．
    /// </summary>
    public class SDIAudioGroup
    {
        /// <summary>
        /// The constructor is the only place that sets the two properties, so an instance keeps its
        /// values once built.
        /// </summary>
        public int PrimaryAudio { get; private set; }
        public int SecoundaryAudio { get; private set; }

        /// <summary>
        /// No range check happens here; IsValidValue applies the 0 to 4 bounds, and only in
        /// emulation mode.
        /// </summary>
        public SDIAudioGroup(int primaryAudio, int secoundaryAudio)
        {
            this.PrimaryAudio = primaryAudio;
            this.SecoundaryAudio = secoundaryAudio;
        }

        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode retval = null;

            switch (model)
            {
                // FDX2 Series
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                    {
                        retval = new StoreNode(
                            "SDI_AUDIO_GROUP",
                            null,
                            null,
                            null,
                            null,
                            null);

                        for (int i = 1; i <= model.Output(); i++)
                        {
                            // GetDefaultValue is called twice, so each child gets two separately
                            // allocated (1, 2) instances, not one shared object.
                            var ps = new StoreNode(
                                i.ToString(),
                                GetDefaultValue(),
                                IsValidValue,
                                GetDefaultValue(),
                                null,
                                null);

                            retval.Nodes.Add(ps);
                        }

                        break;
                    }

                default:
                    {
                        throw new ArgumentException();
                    }
            }

            return retval;
        }
        private static bool IsValidValue(object value)
        {
            // A null value and any object that is not an SDIAudioGroup fail.
            if (!(value is SDIAudioGroup)) { return false; }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                SDIAudioGroup sdiAudioGroup = (SDIAudioGroup)value;

                // 有効な入力の範囲は以下とする。
                // Primary 0～4
                // Secondary 0～4
                if (sdiAudioGroup.PrimaryAudio < 0 || 4 < sdiAudioGroup.PrimaryAudio) { return false; }
                if (sdiAudioGroup.SecoundaryAudio < 0 || 4 < sdiAudioGroup.SecoundaryAudio) { return false; }
            }

            return true;
        }

        /// <summary>
        /// Each call allocates a new pair with primary 1 and secondary 2.
        /// </summary>
        private static SDIAudioGroup GetDefaultValue()
        {
            return new SDIAudioGroup(
                1,
                2);
        }

        /// <summary>
        /// For (1, 2) the result is the Primary label, ":", the group 1 label, a space, the
        /// Secoundary label, ":" and the group 2 label. A -1 in either field returns just "--",
        /// dropping any text already built; 0 and values above 4 throw, and a null value fails on
        /// the first field access.
        /// </summary>
        public static string ConvertToString(ProductModel model, SDIAudioGroup value)
        {
            string retval = string.Empty;

            retval += Resources.Primary + ":";
            switch (value.PrimaryAudio)
            {
                case -1: { return "--"; }
                case 1: { retval += Resources.SDIAudioGroup1; break; }
                case 2: { retval += Resources.SDIAudioGroup2; break; }
                case 3: { retval += Resources.SDIAudioGroup3; break; }
                case 4: { retval += Resources.SDIAudioGroup4; break; }
                default:
                    throw new ArgumentException();
            }

            retval += " " + Resources.Secoundary + ":";
            switch (value.SecoundaryAudio)
            {
                case -1: { return "--"; }
                case 1: { retval += Resources.SDIAudioGroup1; break; }
                case 2: { retval += Resources.SDIAudioGroup2; break; }
                case 3: { retval += Resources.SDIAudioGroup3; break; }
                case 4: { retval += Resources.SDIAudioGroup4; break; }
                default:
                    throw new ArgumentException();
            }

            return retval;
        }

        public static string PrimaryAudioString(ProductModel model, SDIAudioGroup value)
        {
            // Any negative prints "--"; otherwise the raw number is printed, so 3 gives "3".
            if (value.PrimaryAudio < 0) { return "--"; }

            return value.PrimaryAudio.ToString();
        }

        public static string SecoundaryAudioString(ProductModel model, SDIAudioGroup value)
        {
            if (value.SecoundaryAudio < 0) { return "--"; }

            return value.SecoundaryAudio.ToString();
        }

        /// <summary>
        /// Returns the group number of the label, 1 to 4, as ConvertToString maps it. Unmatched
        /// text throws ArgumentException.
        /// </summary>
        public static int Parse(string text)
        {
            // Takes one group label at a time, not the combined string ConvertToString builds;
            // that string matches no branch and throws.
            if (text == Resources.SDIAudioGroup1) {return 1;}
            if (text == Resources.SDIAudioGroup2) {return 2;}
            if (text == Resources.SDIAudioGroup3) {return 3;}
            if (text == Resources.SDIAudioGroup4) {return 4;}
            throw new ArgumentException();
        }
    }
}
