/*
 * Builds StoreNode trees for output settings of several product models and maps each setting's
 * stored values to and from display text. Most classes follow one pattern. CreateEntity switches
 * on ProductModel and returns a parent node with a fixed key. That parent holds either one child
 * "1" (the LANLAREL models) or children "1" through N, where N is (int)model.Output(). Any model a
 * class does not handle throws ArgumentException. Each child gets the class's IsValidValue as its
 * validator, and every range check there runs only while ApplicationMode.CurrentMode is Emulate.
 * Where present, ConvertToString and Parse translate stored values to and from
 * Properties.Resources texts, and several classes show -2 as "--".
 */
namespace BRIVIRIO
{
    using System;
    using System.Linq;

    /// <summary>
    /// Handles a two-state per-output setting that only the FDX_S models build. Its values are 0
    /// for Off and 1 for On, with -2 accepted as a placeholder shown as "--".
    /// </summary>
    internal class SDIColorSpaceConvert
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode result = null;
            // Unset, Win, FDM, FDV, FSH and the MSD62x models throw explicitly. Any model not
            // listed at all reaches default and throws the same way, so only the eight FDX_S cases
            // return a tree.
            switch (model)
            {
                case ProductModel.Unset:
                case ProductModel.Win:
                case ProductModel.FDM:
                case ProductModel.FDV:
                case ProductModel.FSH:
                case ProductModel.MSD621:
                case ProductModel.MSD622:
                case ProductModel.MSD623:
                case ProductModel.MSD624:
                    throw new ArgumentException();
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    {
                        // The parent only carries the key "SDI_COLOR_SPACE_CONV." with null in
                        // every other argument. The per-output values live in the children added
                        // below.
                        result = new StoreNode(
                            "SDI_COLOR_SPACE_CONV.",
                            null,
                            null,
                            null,
                            null,
                            null);

                        // The bound is inclusive and indexes start at 1, so if (int)model.Output()
                        // is 8 the children are keyed "1" through "8". A result of 0 or less
                        // leaves the parent with no children.
                        for (int videoIndex = 1; videoIndex <= (int)model.Output(); videoIndex++)
                        {
                            // Uses the literal 1 in the second and fourth arguments, not
                            // GetDefaultValue(), so each child is seeded with the value that
                            // ConvertToStringInFDX2Series renders as On.
                            var node = new StoreNode(
                               videoIndex.ToString(),
                               1,
                               IsValidValue,
                               1,
                               null,
                               null);

                            result.Nodes.Add(node);
                        }

                        break;
                    }
                default:
                    throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// Rejects anything that is not a boxed int, null included, because the is-test fails for
        /// null. Outside Emulate mode any int passes. In Emulate mode only -2, 0 and 1 pass. For
        /// example, 2 gets past the -2 and negative checks and is rejected by the 1 &lt; p test.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int p = (int)value;
                // The -2 test must come before the negative test, or the placeholder would be
                // rejected along with the other negatives.
                if (p == -2)
                {
                    return true;
                }

                if (p < 0)
                {
                    return false;
                }

                if (1 < p)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns 0, the value that ConvertToStringInFDX2Series maps to Off.
        /// </summary>
        private static int GetDefaultValue()
        {
            return 0;
        }

        /// <summary>
        /// The model only selects the FDX_S branch, and the text itself comes from the series
        /// method. Any other model throws ArgumentException before the value is looked at, even
        /// when the value is valid.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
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
                    return ConvertToStringInFDX2Series(value);

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Public and model-free, so callers that already know the series can convert directly. 0
        /// gives Off, 1 gives On and -2 gives "--". Every other value throws ArgumentException.
        /// </summary>
        public static string ConvertToStringInFDX2Series(int value)
        {
            switch (value)
            {
                case 0:
                    return Properties.Resources.Off;

                case 1:
                    return Properties.Resources.On;

                case -2:
                    return "--";

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Compares the whole text for exact equality with the Off and On resource texts. Any other
        /// text, including "--", throws ArgumentException, so Parse never returns -2.
        /// </summary>
        public static int Parse(string text)
        {
            if (text == Properties.Resources.Off)
            {
                return 0;
            }

            if (text == Properties.Resources.On)
            {
                return 1;
            }

            throw new ArgumentException();
        }
    }




    /// <summary>
    /// Handles a five-valued output mode setting for the LANLAREL and FDX_S models. The two
    /// families differ in tree shape and key, but share one validator and one text mapping.
    /// </summary>
    public class OutputHDMIModeFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode result = null;
            // The listed legacy models throw here, and every model not named in a case throws
            // through default.
            switch (model)
            {
                case ProductModel.Unset:
                case ProductModel.Win:
                case ProductModel.FDM:
                case ProductModel.FDV:
                case ProductModel.FSH:
                    throw new ArgumentException();

                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    {
                        // The LANLAREL parent takes its key from
                        // OutputSettingMenu.OutputHDMIMode.ToID() and gets exactly one child, "1",
                        // whatever the model's output count is.
                        result = new StoreNode(
                            OutputSettingMenu.OutputHDMIMode.ToID(),
                            null,
                            null,
                            null,
                            null,
                            null);

                        StoreNode node = new StoreNode(
                            "1",
                            GetDefaultValue(),
                            IsValidValue,
                            GetDefaultValue(),
                            null,
                            null);

                        result.Nodes.Add(node);

                        break;
                    }
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    {
                        // The FDX_S parent uses the literal key "EDID_ERR_OUTPUT_MODE" and gets
                        // one child per output, numbered from "1", like the other FDX_S factories
                        // in this namespace.
                        result = new StoreNode(
                            "EDID_ERR_OUTPUT_MODE",
                            null,
                            null,
                            null,
                            null,
                            null);

                        for (int videoIndex = 1; videoIndex <= (int)model.Output(); videoIndex++)
                        {
                            var node = new StoreNode(
                               videoIndex.ToString(),
                               GetDefaultValue(),
                               IsValidValue,
                               GetDefaultValue(),
                               null,
                               null);

                            result.Nodes.Add(node);
                        }

                        break;
                    }
                default:
                    throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// Accepts only boxed ints. In Emulate mode it allows -2 and 0 through 4 and rejects 5 or
        /// more and every other negative. Outside Emulate mode any int is accepted.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int p = (int)value;
                if (p == -2)
                {
                    return true;
                }

                if (p < 0)
                {
                    return false;
                }

                if (4 < p)
                {
                    return false;
                }
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        /// <summary>
        /// Ignores the model. Values 1 to 4 pair a prefix with a number: odd values use the Error
        /// text, even values use the Always text, and the appended number is (value + 1) / 2. For
        /// example, 3 gives Error with "2" and 4 gives Always with "2". 0 gives Off and -2 gives
        /// "--". Anything else throws ArgumentException.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case 0:
                    return Properties.Resources.Off;

                case 1:
                    return Properties.Resources.Error + 1.ToString();

                case 2:
                    return Properties.Resources.Always + 1.ToString();

                case 3:
                    return Properties.Resources.Error + 2.ToString();

                case 4:
                    return Properties.Resources.Always + 2.ToString();

                case -2:
                    return "--";

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Inverts ConvertToString by rebuilding each concatenated text and comparing for exact
        /// equality. The texts are tried in order 0 through 4, so the first match wins. "--" and
        /// unknown text throw ArgumentException.
        /// </summary>
        public static int Parse(string text)
        {
            if (text == Properties.Resources.Off)
            {
                return 0;
            }

            if (text == Properties.Resources.Error + 1.ToString())
            {
                return 1;
            }

            if (text == Properties.Resources.Always + 1.ToString())
            {
                return 2;
            }

            if (text == Properties.Resources.Error + 2.ToString())
            {
                return 3;
            }

            if (text == Properties.Resources.Always + 2.ToString())
            {
                return 4;
            }

            throw new ArgumentException();
        }
    }

    /// <summary>
    /// Handles a per-output hot-plug setting where 1 means Off and other ints are a count shown
    /// with the Sec resource suffix. It is built for the LANLAREL models (one child) and the FDX_S
    /// models (one child per output).
    /// </summary>
    public class OutputHotPlugOffMaskFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode result = null;
            switch (model)
            {
                case ProductModel.Unset:
                case ProductModel.Win:
                case ProductModel.FDM:
                case ProductModel.FDV:
                case ProductModel.FSH:
                    throw new ArgumentException();

                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    {
                        // The LANLAREL key comes from OutputSettingMenu.HotPlugOffMask.ToID(), and
                        // only one child, "1", is added.
                        result = new StoreNode(
                            OutputSettingMenu.HotPlugOffMask.ToID(),
                            null,
                            null,
                            null,
                            null,
                            null);

                        StoreNode node = new StoreNode(
                            "1",
                            GetDefaultValue(),
                            IsValidValue,
                            GetDefaultValue(),
                            null,
                            null);

                        result.Nodes.Add(node);

                        break;
                    }
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    {
                        // For FDX_S models the key is "HOTPLUG_MASK". Each output child is seeded
                        // with GetDefaultValue(), which is 1, the Off value.
                        result = new StoreNode(
                            "HOTPLUG_MASK",
                            null,
                            null,
                            null,
                            null,
                            null);

                        for (int videoIndex = 1; videoIndex <= (int)model.Output(); videoIndex++)
                        {
                            var node = new StoreNode(
                               videoIndex.ToString(),
                               GetDefaultValue(),
                               IsValidValue,
                               GetDefaultValue(),
                               null,
                               null);

                            result.Nodes.Add(node);
                        }

                        break;
                    }
                default:
                    throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// Type check first: a non-int fails in every mode. In Emulate mode -2, 0 and any value
        /// above 15 fall through to the final false.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int p = (int)value;
                // The value 1 stands for Off. In emulation it is accepted along with 2..15.
                // Outside emulation any int is accepted.
                if (p == 1)
                {
                    return true;
                }
                else if (2 <= p && p <= 15)
                {
                    return true;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns 1, which this class treats as Off in ConvertToString, Parse and IsValidValue.
        /// </summary>
        private static int GetDefaultValue()
        {
            return 1;
        }

        /// <summary>
        /// Ignores the model. -2 gives "--" and 1 gives Off. Every other int, including 0 and
        /// negatives, becomes its digits followed by the Sec resource text, so 5 becomes "5" plus
        /// Sec.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case -2:
                    return "--";

                case 1:
                    return Properties.Resources.Off;

                default:
                    return value.ToString() + Properties.Resources.Sec;
            }
        }

        /// <summary>
        /// The Off text maps back to 1. Any other text has every occurrence of the Sec resource
        /// text removed and the remainder goes to int.Parse. "--" or other non-numeric text
        /// therefore throws FormatException rather than ArgumentException.
        /// </summary>
        public static int Parse(string text)
        {
            if (text == Properties.Resources.Off)
            {
                return 1;
            }

            var temp = text.Replace(Properties.Resources.Sec, string.Empty);

            // This console write runs before int.Parse, so the stripped text is printed even when
            // the parse then throws.
            System.Console.WriteLine("HOtPlugOffText:" + temp);
            return int.Parse(temp);
        }
    }

    /// <summary>
    /// Handles a per-output RGBColor setting built only for the MSD621 to MSD624 models. It has no
    /// text conversion.
    /// </summary>
    internal class WipeColor
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode result = null;
            // Only the four MSD62x cases are listed. Every other model, Unset included, reaches
            // default and throws ArgumentException.
            switch (model)
            {
                case ProductModel.MSD621:
                case ProductModel.MSD622:
                case ProductModel.MSD623:
                case ProductModel.MSD624:
                    {
                        result = new StoreNode(
                            "WIPE_COLOR",
                            null,
                            null,
                            null,
                            null,
                            null);

                        for (int videoIndex = 1; videoIndex <= (int)model.Output(); videoIndex++)
                        {
                            var node = new StoreNode(
                               videoIndex.ToString(),
                               GetDefaultValue(),
                               IsValidValue,
                               GetDefaultValue(),
                               null,
                               null);

                            result.Nodes.Add(node);
                        }

                        break;
                    }
                default:
                    throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// Only the type matters: any RGBColor passes in both modes, and any other object, or null,
        /// fails.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is RGBColor))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                RGBColor p = (RGBColor)value;
            }

            return true;
        }

        /// <summary>
        /// Each call constructs a new RGBColor(0, 0, 0). CreateEntity calls it twice per child, so
        /// the second and fourth arguments get separately constructed values.
        /// </summary>
        private static RGBColor GetDefaultValue()
        {
            return new RGBColor(0, 0, 0);
        }
    }

    /// <summary>
    /// Handles a per-output equalizer level for both the MSD62x and FDX_S families. Its values are
    /// 0 for Off and 1 to 3 for the low, middle and high levels.
    /// </summary>
    internal class OutputEqualizer
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode result = null;
            switch (model)
            {
                case ProductModel.Unset:
                case ProductModel.Win:
                case ProductModel.FDM:
                case ProductModel.FDV:
                case ProductModel.FSH:
                    throw new ArgumentException();

                // The MSD62x branch and the FDX_S branch below build the same tree under the same
                // key "OUTPUT_EQUALIZER". They are separate blocks, so an edit to one does not
                // reach the other.
                case ProductModel.MSD621:
                case ProductModel.MSD622:
                case ProductModel.MSD623:
                case ProductModel.MSD624:
                    {
                        result = new StoreNode(
                            "OUTPUT_EQUALIZER",
                            null,
                            null,
                            null,
                            null,
                            null);

                        for (int videoIndex = 1; videoIndex <= (int)model.Output(); videoIndex++)
                        {
                            var node = new StoreNode(
                               videoIndex.ToString(),
                               GetDefaultValue(),
                               IsValidValue,
                               GetDefaultValue(),
                               null,
                               null);

                            result.Nodes.Add(node);
                        }

                        break;
                    }
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    {
                        result = new StoreNode(
                            "OUTPUT_EQUALIZER",
                            null,
                            null,
                            null,
                            null,
                            null);

                        for (int videoIndex = 1; videoIndex <= (int)model.Output(); videoIndex++)
                        {
                            var node = new StoreNode(
                               videoIndex.ToString(),
                               GetDefaultValue(),
                               IsValidValue,
                               GetDefaultValue(),
                               null,
                               null);

                            result.Nodes.Add(node);
                        }

                        break;
                    }
                default:
                    throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// Boxed ints only. In Emulate mode the accepted range is 0 through 4 with no exception for
        /// -2, so the placeholder is rejected there. Outside Emulate mode any int passes.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int p = (int)value;
                if (p < 0 || 4 < p)
                {
                    return false;
                }
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        /// <summary>
        /// Ignores the model. Only 0 through 3 have texts. Any other value, -2 included, throws
        /// ArgumentException.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case 0:
                    return Properties.Resources.Off;

                case 1:
                    return Properties.Resources.EqualizerLow;

                case 2:
                    return Properties.Resources.EqualizerMiddle;

                case 3:
                    return Properties.Resources.EqualizerHigh;

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Exact-match inverse of ConvertToString for the four texts. Unknown text throws
        /// ArgumentException.
        /// </summary>
        public static int Parse(string text)
        {
            if (text == Properties.Resources.Off)
            {
                return 0;
            }

            if (text == Properties.Resources.EqualizerLow)
            {
                return 1;
            }

            if (text == Properties.Resources.EqualizerMiddle)
            {
                return 2;
            }

            if (text == Properties.Resources.EqualizerHigh)
            {
                return 3;
            }

            throw new ArgumentException();
        }
    }

    /// <summary>
    /// Handles a per-output connector choice for the MSD62x models, with 0 for the HDMI text and 1
    /// for the HDBaseT text.
    /// </summary>
    internal class OutputConnector
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode result = null;
            switch (model)
            {
                case ProductModel.MSD621:
                case ProductModel.MSD622:
                case ProductModel.MSD623:
                case ProductModel.MSD624:
                    {
                        result = new StoreNode(
                            "OUTPUT_CONNECTOR",
                            null,
                            null,
                            null,
                            null,
                            null);

                        for (int videoIndex = 1; videoIndex <= (int)model.Output(); videoIndex++)
                        {
                            // Children get the literal 1 in the second and fourth arguments rather
                            // than GetDefaultValue(), so they are seeded with the value shown as
                            // HDBaseT.
                            var node = new StoreNode(
                               videoIndex.ToString(),
                               1,
                               IsValidValue,
                               1,
                               null,
                               null);

                            result.Nodes.Add(node);
                        }

                        break;
                    }
                default:
                    throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// Non-ints fail in every mode. Outside Emulate mode any int is accepted.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            // In emulation values 0..1 and -2 pass; ConvertToString shows -2 as "--".
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int p = (int)value;
                if (p == -2)
                {
                    return true;
                }

                if (p < 0)
                {
                    return false;
                }

                if (1 < p)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns 0, the value ConvertToString shows as the HDMI text.
        /// </summary>
        private static int GetDefaultValue()
        {
            return 0;
        }

        /// <summary>
        /// Ignores the model. Values other than 0, 1 and -2 throw ArgumentException.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case 0:
                    return Properties.Resources.HDMI;

                case 1:
                    return Properties.Resources.HDBaseT;

                case -2:
                    return "--";

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Only the HDMI and HDBaseT texts are recognized. "--" and other text throw
        /// ArgumentException, so -2 cannot come back from Parse.
        /// </summary>
        public static int Parse(string text)
        {
            if (text == Properties.Resources.HDMI)
            {
                return 0;
            }

            if (text == Properties.Resources.HDBaseT)
            {
                return 1;
            }

            throw new ArgumentException();
        }
    }




    /// <summary>
    /// Handles a per-output signal format for the FDX_S models. It offers validation and display
    /// text, but no Parse.
    /// </summary>
    public class SignalFormat
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode result = null;
            // Only the eight FDX_S models are listed. Every other model throws through default.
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
                    {
                        result = new StoreNode(
                            "SIGNAL_FORMAT",
                            null,
                            null,
                            null,
                            null,
                            null);

                        for (int videoIndex = 1; videoIndex <= (int)model.Output(); videoIndex++)
                        {
                            var node = new StoreNode(
                               videoIndex.ToString(),
                               GetDefaultValue(),
                               IsValidValue,
                               GetDefaultValue(),
                               null,
                               null);

                            result.Nodes.Add(node);
                        }

                        break;
                    }
                default:
                    throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// Boxed ints only. In Emulate mode 0 through 5 pass and -2 is rejected with the other
        /// negatives. Outside Emulate mode any int passes.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int p = (int)value;
                if (p < 0 || 5 < p)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The numbering differs from OutputModeFactory. Here 0 is Auto, 2 is HDMI444 and 4 is RGB,
        /// while there 0 is RGB, 2 is HDMI422 and 4 is HDMI420, so a stored value cannot be carried
        /// between the two settings. -2 gives "--" and any other value throws ArgumentException.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case 0:
                    return Properties.Resources.Auto;

                case 1:
                    return Properties.Resources.OutputModeDVI;

                case 2:
                    return Properties.Resources.OutputModeHDMI444;

                case 3:
                    return Properties.Resources.OutputModeHDMI422;

                case 4:
                    return Properties.Resources.OutputModeRGB;

                case 5:
                    return Properties.Resources.OutputModeHDMI420;

                case -2:
                    return "--";

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Returns 0, which ConvertToString shows as the Auto text.
        /// </summary>
        private static int GetDefaultValue()
        {
            return 0;
        }
    }




    /// <summary>
    /// Handles the output mode setting for the two LANLAREL models. The tree has a single child,
    /// and the setting comes with a five-entry text mapping.
    /// </summary>
    public class OutputModeFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode result = null;
            // Only LANLAREL_01UHD and LANLAREL_01HD are handled. Every other model throws
            // ArgumentException.
            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    {
                        // The key comes from OutputSettingMenu.OutputMode.ToID(), and only one
                        // child, "1", is added below.
                        result = new StoreNode(
                            OutputSettingMenu.OutputMode.ToID(),
                            null,
                            null,
                            null,
                            null,
                            null);

                        StoreNode node = new StoreNode(
                            "1",
                            GetDefaultValue(),
                            IsValidValue,
                            GetDefaultValue(),
                            null,
                            null);

                        result.Nodes.Add(node);

                        break;
                    }
                default:
                    throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// Boxed ints only. In Emulate mode any negative, -2 included, and any value above 4 fail.
        /// Outside Emulate mode any int passes.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int p = (int)value;
                if (p < 0)
                {
                    return false;
                }

                if (4 < p)
                {
                    return false;
                }
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        /// <summary>
        /// Ignores the model. 0 through 4 map to RGB, DVI, HDMI422, HDMI444 and HDMI420 in that
        /// order. There is no "--" case, so -2 throws ArgumentException like any other unmapped
        /// value.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case 0:
                    return Properties.Resources.OutputModeRGB;

                case 1:
                    return Properties.Resources.OutputModeDVI;

                case 2:
                    return Properties.Resources.OutputModeHDMI422;

                case 3:
                    return Properties.Resources.OutputModeHDMI444;

                case 4:
                    return Properties.Resources.OutputModeHDMI420;

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Exact-match inverse of ConvertToString. For example, the HDMI444 text returns 3. Unknown
        /// text throws ArgumentException.
        /// </summary>
        public static int Parse(string text)
        {
            if (text == Properties.Resources.OutputModeRGB)
            {
                return 0;
            }

            if (text == Properties.Resources.OutputModeDVI)
            {
                return 1;
            }

            if (text == Properties.Resources.OutputModeHDMI422)
            {
                return 2;
            }

            if (text == Properties.Resources.OutputModeHDMI444)
            {
                return 3;
            }

            if (text == Properties.Resources.OutputModeHDMI420)
            {
                return 4;
            }

            throw new ArgumentException();
        }
    }

    /// <summary>
    /// Handles a per-output ChannelPriorityGroup for the MSD62x models. The group is serialized as
    /// "In&lt;n&gt;:&lt;value&gt;" tokens separated by spaces.
    /// </summary>
    internal class AutoSwitchingOn
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode result = null;
            // The listed legacy models throw explicitly, and every model not listed, FDX_S and
            // LANLAREL included, throws through default.
            switch (model)
            {
                case ProductModel.Unset:
                case ProductModel.Win:
                case ProductModel.FDM:
                case ProductModel.FDV:
                case ProductModel.FSH:
                    throw new ArgumentException();

                case ProductModel.MSD621:
                case ProductModel.MSD622:
                case ProductModel.MSD623:
                case ProductModel.MSD624:
                    {
                        result = new StoreNode(
                            "AUTO_SWITCHING_ON",
                            null,
                            null,
                            null,
                            null,
                            null);

                        for (int videoIndex = 1; videoIndex <= (int)model.Output(); videoIndex++)
                        {
                            var node = new StoreNode(
                               videoIndex.ToString(),
                               GetDefaultValue(),
                               IsValidValue,
                               GetDefaultValue(),
                               null,
                               null);

                            result.Nodes.Add(node);
                        }

                        break;
                    }
                default:
                    throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// Checks only the runtime type, with no Emulate-mode range check. Any ChannelPriorityGroup
        /// passes, and null or any other type fails.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is ChannelPriorityGroup))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The nodes are seeded with an empty group, which passes the type check in IsValidValue.
        /// </summary>
        private static ChannelPriorityGroup GetDefaultValue()
        {
            return new ChannelPriorityGroup(new System.Collections.Generic.List<int>());
        }

        /// <summary>
        /// Writes one "In&lt;x&gt;:&lt;value&gt; " token per element, where x starts at 1 and the
        /// element index is x - 1. For example, a group holding 3, 1 and 2 becomes "In1:3 In2:1
        /// In3:2 " with a trailing space, and an empty group becomes the empty string. The model is
        /// not used.
        /// </summary>
        public static string ConvertToString(ProductModel model, ChannelPriorityGroup value)
        {
            string text = string.Empty;

            for (int x = 1; x <= value.Count; x++)
            {
                string inputText = "In" + x.ToString();
                text += inputText + ":" + value[x - 1].ToString() + " ";
            }

            return text;
        }

        /// <summary>
        /// The format is the one ConvertToString produces. Each space-separated token keeps only
        /// what follows its first ':', and a token without ':' is parsed whole because IndexOf
        /// returns -1. Empty tokens, such as the one left by the trailing space written by
        /// ConvertToString, are skipped.
        /// </summary>
        public static ChannelPriorityGroup Parse(string text)
        {
            // For example, "In1:3 In2:1 " splits into "In1:3" and "In2:1" and yields a group of 3
            // and 1. The In labels are never checked, so only token order sets element order.
            // Empty text yields an empty group, and a remainder that is not an integer makes
            // int.Parse throw.
            return new ChannelPriorityGroup(
                text
                .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => s.Substring(s.IndexOf(':') + 1))
                .Select(s => int.Parse(s))
                .ToList());
        }
    }

    /// <summary>
    /// Same structure and format as AutoSwitchingOn, but stored under the key "AUTO_SWITCHING_OFF".
    /// It is built for the MSD62x models only.
    /// </summary>
    internal class AutoSwitchingOff
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode result = null;
            switch (model)
            {
                case ProductModel.Unset:
                case ProductModel.Win:
                case ProductModel.FDM:
                case ProductModel.FDV:
                case ProductModel.FSH:
                    throw new ArgumentException();

                case ProductModel.MSD621:
                case ProductModel.MSD622:
                case ProductModel.MSD623:
                case ProductModel.MSD624:
                    {
                        result = new StoreNode(
                            "AUTO_SWITCHING_OFF",
                            null,
                            null,
                            null,
                            null,
                            null);

                        for (int videoIndex = 1; videoIndex <= (int)model.Output(); videoIndex++)
                        {
                            var node = new StoreNode(
                               videoIndex.ToString(),
                               GetDefaultValue(),
                               IsValidValue,
                               GetDefaultValue(),
                               null,
                               null);

                            result.Nodes.Add(node);
                        }

                        break;
                    }
                default:
                    throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// Type-only check: any ChannelPriorityGroup passes in every mode, and anything else fails.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is ChannelPriorityGroup))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The nodes are seeded with an empty group, which passes the type check in IsValidValue.
        /// </summary>
        private static ChannelPriorityGroup GetDefaultValue()
        {
            return new ChannelPriorityGroup(new System.Collections.Generic.List<int>());
        }

        /// <summary>
        /// Produces the same space-separated "In&lt;x&gt;:&lt;value&gt; " tokens as
        /// AutoSwitchingOn.ConvertToString, including the trailing space, so Parse here can read
        /// that output back.
        /// </summary>
        public static string ConvertToString(ProductModel model, ChannelPriorityGroup value)
        {
            string text = string.Empty;

            for (int x = 1; x <= value.Count; x++)
            {
                string inputText = "In" + x.ToString();

                text += inputText + ":" + value[x - 1].ToString() + " ";
            }

            return text;
        }

        /// <summary>
        /// Each token keeps only the part after its first ':'. Empty tokens, including the one
        /// left by a trailing space, are skipped.
        /// </summary>
        public static ChannelPriorityGroup Parse(string text)
        {
            // A text of "In1:4 In2:2 " yields a group of 4 and 2. Because labels are discarded,
            // "x:4 y:2" gives the same result. Non-numeric remainders throw from int.Parse.
            return new ChannelPriorityGroup(
                text
                .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => s.Substring(s.IndexOf(':') + 1))
                .Select(s => int.Parse(s))
                .ToList());
        }
    }

    /// <summary>
    /// Handles a per-output integer for the MSD62x models, checked only by type and, in Emulate
    /// mode, by range. It has no text conversion.
    /// </summary>
    internal class AutoSwitchingMask
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode result = null;
            switch (model)
            {
                case ProductModel.Unset:
                case ProductModel.Win:
                case ProductModel.FDM:
                case ProductModel.FDV:
                case ProductModel.FSH:
                    throw new ArgumentException();

                case ProductModel.MSD621:
                case ProductModel.MSD622:
                case ProductModel.MSD623:
                case ProductModel.MSD624:
                    {
                        result = new StoreNode(
                            "AUTO_SWITCHING_MASK",
                            null,
                            null,
                            null,
                            null,
                            null);

                        for (int videoIndex = 1; videoIndex <= (int)model.Output(); videoIndex++)
                        {
                            var node = new StoreNode(
                               videoIndex.ToString(),
                               GetDefaultValue(),
                               IsValidValue,
                               GetDefaultValue(),
                               null,
                               null);

                            result.Nodes.Add(node);
                        }

                        break;
                    }
                default:
                    throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// Boxed ints only. In Emulate mode the value must lie between 0 and 999999 inclusive, so
        /// -1 and 1000000 fail. Outside Emulate mode any int passes.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int p = (int)value;
                if (p < 0 || 999999 < p)
                {
                    return false;
                }
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }
    }

    /// <summary>
    /// Handles a per-output switching mode for the MSD62x models, with 0 for Video, 1 for Audio and
    /// 2 for VideoAndAudio.
    /// </summary>
    internal class AutoSwitchingMode
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode result = null;
            switch (model)
            {
                case ProductModel.Unset:
                case ProductModel.Win:
                case ProductModel.FDM:
                case ProductModel.FDV:
                case ProductModel.FSH:
                    throw new ArgumentException();

                case ProductModel.MSD621:
                case ProductModel.MSD622:
                case ProductModel.MSD623:
                case ProductModel.MSD624:
                    {
                        result = new StoreNode(
                            "AUTO_SWITCHING_MODE",
                            null,
                            null,
                            null,
                            null,
                            null);

                        for (int videoIndex = 1; videoIndex <= (int)model.Output(); videoIndex++)
                        {
                            var node = new StoreNode(
                               videoIndex.ToString(),
                               GetDefaultValue(),
                               IsValidValue,
                               GetDefaultValue(),
                               null,
                               null);

                            result.Nodes.Add(node);
                        }

                        break;
                    }
                default:
                    throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// Boxed ints only. In Emulate mode any value from 0 to 999999 passes. Outside Emulate mode
        /// every int passes.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int p = (int)value;
                if (p < 0 || 999999 < p)
                {
                    return false;
                }
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        /// <summary>
        /// Ignores the model. Only 0, 1 and 2 have texts. Every other value throws
        /// ArgumentException, and there is no "--" case.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case 0:
                    return Properties.Resources.Video;

                case 1:
                    return Properties.Resources.Audio;

                case 2:
                    return Properties.Resources.VideoAndAudio;

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Exact-match inverse of ConvertToString. Unknown text throws ArgumentException.
        /// </summary>
        public static int Parse(string text)
        {
            if (text == Properties.Resources.Video)
            {
                return 0;
            }

            if (text == Properties.Resources.Audio)
            {
                return 1;
            }

            if (text == Properties.Resources.VideoAndAudio)
            {
                return 2;
            }

            throw new ArgumentException();
        }
    }

    /// <summary>
    /// Handles a per-output image choice for the FDX_S models. The value 0 selects the back color
    /// and 1 to 4 select numbered bitmaps.
    /// </summary>
    internal class NoSignalImage
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode result = null;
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
                    {
                        result = new StoreNode(
                            "NO_SIGNAL_IMAGE",
                            null,
                            null,
                            null,
                            null,
                            null);

                        for (int videoIndex = 1; videoIndex <= (int)model.Output(); videoIndex++)
                        {
                            var node = new StoreNode(
                               videoIndex.ToString(),
                               GetDefaultValue(),
                               IsValidValue,
                               GetDefaultValue(),
                               null,
                               null);

                            result.Nodes.Add(node);
                        }

                        break;
                    }
                default:
                    throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// Boxed ints only. In Emulate mode only 0 and 1 pass. Outside Emulate mode any int passes.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int p = (int)value;
                if (p < 0 || 1 < p)
                {
                    return false;
                }
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        /// <summary>
        /// The model only gates the call. FDX_S models delegate to ConvertToStringFDX2Series, and
        /// every other model throws ArgumentException.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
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
                    return ConvertToStringFDX2Series(value);

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// The texts accepted here are the black and blue labels, plus the texts
        /// ConvertToStringFDX2Series emits: the back color for 0 and bitmap labels for 1..4.
        /// </summary>
        public static int Parse(string text)
        {
            if (text == Properties.Resources.NoSignalImageBlack)
            {
                return 0;
            }

            if (text == Properties.Resources.NoSignalImageBlue)
            {
                return 1;
            }

            // The back color text returns 0, the same as the black text, so parsing the output of
            // ConvertToStringFDX2Series(0) gives 0 back.
            if (text == Properties.Resources.NoSignalImageBackColor)
            {
                return 0;
            }

            // Rebuilds the Bitmap text plus "1" through "4" and returns the first exact match. For
            // example, the Bitmap text followed by "3" returns 3. "--" and any other text reach
            // the throw below.
            for (int i = 1; i <= 4; i++)
            {
                if (text == Properties.Resources.Bitmap + i.ToString())
                {
                    return i;
                }
            }

            throw new ArgumentException();
        }

        /// <summary>
        /// 0 gives the back color text, 1 to 4 give the Bitmap text with that digit appended, and
        /// -2 gives "--". Anything else throws ArgumentException.
        /// </summary>
        private static string ConvertToStringFDX2Series(int value)
        {
            switch (value)
            {
                case 0:
                    return Properties.Resources.NoSignalImageBackColor;

                case 1:
                    return Properties.Resources.Bitmap + 1.ToString();

                case 2:
                    return Properties.Resources.Bitmap + 2.ToString();

                case 3:
                    return Properties.Resources.Bitmap + 3.ToString();

                case 4:
                    return Properties.Resources.Bitmap + 4.ToString();

                case -2:
                    return "--";

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Maps 0 to the black text, 1 to the blue text and 2 to the back color text. Any other
        /// value throws ArgumentException.
        /// </summary>
        private static string ConvertToStringMSD62Series(int value)
        {
            switch (value)
            {
                case 0:
                    return Properties.Resources.NoSignalImageBlack;

                case 1:
                    return Properties.Resources.NoSignalImageBlue;

                case 2:
                    return Properties.Resources.NoSignalImageBackColor;

                default:
                    throw new ArgumentException();
            }
        }
    }

    /// <summary>
    /// Handles a per-output 0 or 1 setting for the FDX_S models under the key "DCC_POWER_OUT". It
    /// has no text conversion.
    /// </summary>
    internal class DDCPowerOutput
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode result = null;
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
                    {
                        result = new StoreNode(
                            "DCC_POWER_OUT",
                            null,
                            null,
                            null,
                            null,
                            null);

                        for (int videoIndex = 1; videoIndex <= (int)model.Output(); videoIndex++)
                        {
                            var node = new StoreNode(
                               videoIndex.ToString(),
                               GetDefaultValue(),
                               IsValidValue,
                               GetDefaultValue(),
                               null,
                               null);

                            result.Nodes.Add(node);
                        }

                        break;
                    }
                default:
                    throw new ArgumentException();
            }

            return result;
        }

        /// <summary>
        /// Boxed ints only. In Emulate mode only 0 and 1 pass, and -2 is rejected. Outside Emulate
        /// mode any int passes.
        /// </summary>
        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int p = (int)value;
                if (p < 0 || 1 < p)
                {
                    return false;
                }
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }
    }

    /// <summary>
    /// Handles a per-output setting for the FDX_S models where 4 means Off and 5 to 60 are second
    /// counts.
    /// </summary>
    internal class SyncSignalOutput
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode result = null;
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
                    {
                        result = new StoreNode(
                            "SYNC_SIGNAL_OUTPUT",
                            null,
                            null,
                            null,
                            null,
                            null);

                        for (int videoIndex = 1; videoIndex <= (int)model.Output(); videoIndex++)
                        {
                            var node = new StoreNode(
                               videoIndex.ToString(),
                               GetDefaultValue(),
                               IsValidValue,
                               GetDefaultValue(),
                               null,
                               null);

                            result.Nodes.Add(node);
                        }

                        break;
                    }
                default:
                    throw new ArgumentException();
            }

            return result;
        }

        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int p = (int)value;
                // Traces: 4 skips the range test and passes. 5 and 60 pass. 3, 61 and -2 fail the
                // 5-to-60 test. This range test runs only in Emulate mode, and outside it any int
                // passes.
                if (p != 4)
                {
                    if (p < 5 || 60 < p)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Ignores the model. 4 gives Off and -2 gives "--". Any other int becomes its digits plus
        /// the literal "sec", so 30 becomes "30sec". This class uses the literal, not the Sec
        /// resource that OutputHotPlugOffMaskFactory appends.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            if (value == 4)
            {
                return Properties.Resources.Off;
            }
            if (value == -2)
            {
                return "--";
            }

            return value.ToString() + "sec";
        }

        private static int GetDefaultValue()
        {
            // Returns 4, the value ConvertToString shows as Off.
            return 4;
        }

        /// <summary>
        /// Off returns 4 and "--" returns -2, so both special texts round-trip. Other text has
        /// every "sec" removed and goes to int.Parse, so "30sec" gives 30 and non-numeric text
        /// throws FormatException.
        /// </summary>
        public static int Parse(string text)
        {
            if (text == Properties.Resources.Off)
            {
                return 4;
            }

            if (text == "--")
            {
                return -2;
            }

            return int.Parse(text.Replace("sec", ""));
        }
    }

    /// <summary>
    /// Handles a per-output on/off setting for the MSD62x models, with 0 for Off and 1 for On.
    /// </summary>
    internal class SyncOutput
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode result = null;
            switch (model)
            {
                case ProductModel.Unset:
                case ProductModel.Win:
                case ProductModel.FDM:
                case ProductModel.FDV:
                case ProductModel.FSH:
                    throw new ArgumentException();

                case ProductModel.MSD621:
                case ProductModel.MSD622:
                case ProductModel.MSD623:
                case ProductModel.MSD624:
                    {
                        result = new StoreNode(
                            "SYNC_OUTPUT",
                            null,
                            null,
                            null,
                            null,
                            null);

                        for (int videoIndex = 1; videoIndex <= (int)model.Output(); videoIndex++)
                        {
                            var node = new StoreNode(
                               videoIndex.ToString(),
                               GetDefaultValue(),
                               IsValidValue,
                               GetDefaultValue(),
                               null,
                               null);

                            result.Nodes.Add(node);
                        }

                        break;
                    }
                default:
                    throw new ArgumentException();
            }

            return result;
        }

        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int p = (int)value;
                // In Emulate mode any value other than 0 or 1 fails, -2 included. Outside Emulate
                // mode any int passes.
                if (p != 0 && p != 1)
                {
                    return false;
                }
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        /// <summary>
        /// Ignores the model. 0 gives Off and 1 gives On. Every other value throws
        /// ArgumentException, and there is no "--" case.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case 0:
                    return Properties.Resources.Off;

                case 1:
                    return Properties.Resources.On;

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Exact-match inverse of ConvertToString. Unknown text throws ArgumentException.
        /// </summary>
        public static int Parse(string text)
        {
            if (text == Properties.Resources.Off)
            {
                return 0;
            }

            if (text == Properties.Resources.On)
            {
                return 1;
            }

            throw new ArgumentException();
        }
    }

    /// <summary>
    /// Handles a per-output two-state setting for the FDX_S models, seeded with 1. It has display
    /// text but no Parse.
    /// </summary>
    public class VideoSwitchingEffect
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode result = null;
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
                    {
                        result = new StoreNode(
                            "VIDEO_SWITCHING_EFFECT",
                            null,
                            null,
                            null,
                            null,
                            null);

                        for (int videoIndex = 1; videoIndex <= (int)model.Output(); videoIndex++)
                        {
                            var node = new StoreNode(
                               videoIndex.ToString(),
                               GetDefaultValue(),
                               IsValidValue,
                               GetDefaultValue(),
                               null,
                               null);

                            result.Nodes.Add(node);
                        }

                        break;
                    }
                default:
                    throw new ArgumentException();
            }

            return result;
        }

        private static bool IsValidValue(object value)
        {
            if (!(value is int))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                int p = (int)value;
                // The -2 placeholder is accepted before the range test. After it, only 0 and 1
                // pass in Emulate mode.
                if (p == -2)
                {
                    return true;
                }

                if (p < 0 || 1 < p)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Ignores the model. 0 and 1 map to the effect's off and on texts and -2 to "--". Anything
        /// else throws ArgumentException.
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            switch (value)
            {
                case 0:
                    return Properties.Resources.VideoSwitchingEffectOff;
                case 1:
                    return Properties.Resources.VideoSwitchingEffectOn;
                case -2:
                    return "--";
                default:
                    throw new ArgumentException();
            }

        }

        /// <summary>
        /// Returns 1, which ConvertToString shows as the VideoSwitchingEffectOn text.
        /// </summary>
        private static int GetDefaultValue()
        {
            return 1;
        }
    }
}
