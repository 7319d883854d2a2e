/*
 * Builds the default input timing, input image and picture adjustment sections, the per-setting
 * entity nodes inside them, and an event type for input-signal changes. Each section factory
 * switches on the product model and calls entity factories, which switch on the model again and
 * throw ArgumentException for models they don't list. In the entity factories shown here, LANLAREL
 * models get one child keyed "1" and FDX_S models get one child per output counted by
 * model.Output(). Every validator first checks the value's type, and any range check runs only in
 * Emulate mode. Some entity classes also turn stored values into display text and parse it back.
 */
using System;

namespace BRIVIRIO.InputTiming
{
    public static class InputTimingFactory
    {
        public static StoreNode CreateDefault(ProductModel model)
        {
            StoreNode settings = null;

            switch (model)
            {
                case ProductModel.回路_5:
                case ProductModel.回路_6:
                case ProductModel.回路_7:
                case ProductModel.回路_8:
                    settings = CreateDefaultInMSD62Series(model);
                    break;

                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    settings = CreateDefaultInLANLARELSeries(model);
                    break;

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    settings = CreateDefaultInFDX2Series(model);
                    break;

                default:
                    // Models outside the 回路, LANLAREL and FDX_S groups throw, so a null section is
                    // never returned.
                    throw new ArgumentException();
            }

            return settings;
        }

        private static StoreNode CreateDefaultInMSD62Series(ProductModel model)
        {
            // These models get an empty node keyed with the InputTiming ID.
            StoreNode node = new StoreNode(ProductModelMenuExtension.ToID(ProductModelMenu.InputTiming));
            // No children are added, so for these models a lookup of any timing entry under this
            // node finds nothing.
            return node;
        }

        /// <summary>
        /// LANLAREL keeps position, size, aspect and all the colour adjustments in this one
        /// section, and each listed factory must accept LANLAREL models or the whole build throws.
        /// </summary>
        private static StoreNode CreateDefaultInLANLARELSeries(ProductModel model)
        {
            return new StoreNode(ProductModelMenuExtension.ToID(ProductModelMenu.InputTiming))
            {
                Nodes =
                {
                    InputPositionFactory.CreateEntity(model),
                    InputSizeFactory.CreateEntity(model),
                    AspectFactory.CreateEntity(model),
                    InputContrastFactory.CreateEntity(model),
                    InputBrightnessFactory.CreateEntity(model),
                    InputGammaFactory.CreateEntity(model),
                    InputSharpnessFactory.CreateEntity(model),
                    InputHueFactory.CreateEntity(model),
                    InputSaturationFactory.CreateEntity(model),
                }
            };
        }

        /// <summary>
        /// FDX_S timing holds only position and size; its aspect entry is built by
        /// InputImageFactory below.
        /// </summary>
        private static StoreNode CreateDefaultInFDX2Series(ProductModel model)
        {
            return new StoreNode("INPUT_TIMING")
            {
                Nodes =
                {
                    InputPositionFactory.CreateEntity(model),
                    InputSizeFactory.CreateEntity(model),
                }
            };
        }
    }

    /// <summary>
    /// Only FDX_S models are accepted; LANLAREL models, whose aspect entry sits under input timing,
    /// throw here like any other model.
    /// </summary>
    public static class InputImageFactory
    {
        public static StoreNode CreateDefault(ProductModel model)
        {
            StoreNode settings = null;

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
                    settings = CreateDefaultInFDX2Series(model);
                    break;

                default:
                    throw new ArgumentException();
            }

            return settings;
        }

        /// <summary>
        /// The section holds only the aspect entry for these models.
        /// </summary>
        private static StoreNode CreateDefaultInFDX2Series(ProductModel model)
        {
            return new StoreNode("INPUT_IMAGE")
            {
                Nodes =
                {
                    AspectFactory.CreateEntity(model),
                }
            };
        }
    }

    /// <summary>
    /// Accepts FDX_S models only, and throws ArgumentException for any other model.
    /// </summary>
    public static class PictureAdjustmentFactory
    {
        public static StoreNode CreateDefault(ProductModel model)
        {
            StoreNode settings = null;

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
                    settings = CreateDefaultInFDX2Series(model);
                    break;

                default:
                    throw new ArgumentException();
            }

            return settings;
        }

        /// <summary>
        /// Output-side brightness, contrast and gamma come first, followed by the input-side
        /// entries, all built for the same FDX_S model.
        /// </summary>
        private static StoreNode CreateDefaultInFDX2Series(ProductModel model)
        {
            // Input sharpness, brightness, contrast, hue and saturation sit in this section for
            // these models, unlike LANLAREL, which keeps them under input timing.
            return new StoreNode("PICTURE_ADJUSTMENT")
            {
                Nodes =
                {
                    OutputBrightnessFactory.CreateEntity(model),
                    OutputContrastFactory.CreateEntity(model),
                    ImageEffect.OutputGammaFactory.CreateEntity(model),
                    InputSharpnessFactory.CreateEntity(model),
                    InputBrightnessFactory.CreateEntity(model),
                    InputContrastFactory.CreateEntity(model),
                    InputHueFactory.CreateEntity(model),
                    InputSaturationFactory.CreateEntity(model),
                }
            };
        }
    }

    /// <summary>
    /// LANLAREL models only, with a single child keyed "1"; any other model throws.
    /// </summary>
    public static class InputGammaFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    // The node is keyed by the InputGamma menu ID, and its single child starts at
                    // GetDefaultValue with IsValidValue as its validator.
                    node = new StoreNode(InputTimingMenuExtension.ToID(InputTimingMenu.InputGamma));
                    StoreNode receiver = new StoreNode("1", GetDefaultValue(), IsValidValue);
                    node.Nodes.Add(receiver);
                    break;

                default:
                    throw new ArgumentException();
            }

            return node;
        }

        private static bool IsValidValue(
            object value)
        {
            // A value that isn't a boxed int, such as a long or a double, fails before any range
            // check.
            if (!(value is int gamma)) return false;

            // The 0 to 30 range is enforced only in Emulate mode; for example, 31 fails in Emulate
            // but passes in any other mode, where every int is accepted.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                if (gamma < 0) return false;
                if (30 < gamma) return false;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            // The default of 10 lies inside the Emulate range of 0 to 30.
            return 10;
        }
    }

    public class InputContrastFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    node = new StoreNode(InputTimingMenuExtension.ToID(InputTimingMenu.InputContrast));
                    // LANLAREL gets one child keyed "1", built with the three-argument
                    // constructor.
                    StoreNode reader = new StoreNode("1", GetDefaultValue(), IsValidValue);
                    node.Nodes.Add(reader);
                    break;

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    node = new StoreNode("INPUT_CONTRAST");
                    // Children are keyed "1" up to the model.Output() count as strings; a count of
                    // zero or less leaves the node empty. The default is passed both as the value
                    // and as the fourth constructor argument.
                    for (int i = 1; i <= model.Output(); i++)
                    {
                        StoreNode gae
                            = new StoreNode(i.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue());
                        node.Nodes.Add(gae);
                    }
                    break;

                default:
                    throw new ArgumentException();
            }

            return node;
        }

        private static bool IsValidValue(object value)
        {
            // Values must be RGBColor, and because the Emulate block is empty, any RGBColor passes
            // in every mode.
            if (!(value is RGBColor rgb)) return false;

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
            }

            return true;
        }

        private static RGBColor GetDefaultValue()
        {
            // Each channel starts at 100, which ConvertToString shows as "R:100% G:100% B:100%".
            return new RGBColor(100, 100, 100);
        }

        public static string ConvertToString(ProductModel model, RGBColor value)
        {
            // Only Red is tested: a negative Red gives "--" whatever Green and Blue hold.
            // Otherwise each channel prints as a percent, so (90, 100, 110) gives "R:90% G:100%
            // B:110%".
            if (value.Red < 0) return "--";
            return "R:" + value.Red + "% G:" + value.Green + "% B:" + value.Blue + "%";
        }
    }

    public static class InputSharpnessFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    node = new StoreNode(InputTimingMenuExtension.ToID(InputTimingMenu.InputSharpness));
                    StoreNode reader = new StoreNode("1", GetDefaultValue(), IsValidValue);
                    node.Nodes.Add(reader);
                    break;

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    node = new StoreNode("INPUT_SHARPNESS");
                    // FDX_S children get a literal 0 as the fourth argument, the same value
                    // GetDefaultValue returns.
                    for (int i = 1; i <= model.Output(); i++)
                    {
                        StoreNode gae
                            = new StoreNode(i.ToString(), GetDefaultValue(), IsValidValue, 0);
                        node.Nodes.Add(gae);
                    }
                    break;

                default:
                    throw new ArgumentException();
            }

            return node;
        }

        private static bool IsValidValue(object value)
        {
            // Non-int values fail at once.
            if (!(value is int sharpness)) return false;

            // In Emulate mode sharpness must be -5 to 15, so -6 and 16 fail; every int passes in
            // other modes.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                if (sharpness < -5) return false;
                if (15 < sharpness) return false;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        /// <summary>
        /// Turns a sharpness value into display text. The marker values -1 and -3 become "--" only
        /// when the input has no signal.
        /// </summary>
        public static string ConvertToString(ProductModelUnit unit, int number, int value)
        {
            // The input number is mapped to its board number by BoadMath.GetBoardNumber, and that
            // board's status is read from the unit under a path built from the product ID.
            int boardNumber = BoadMath.GetBoardNumber(number);
            string sdiBoardPath
                = BRIVIRIOAsidePath.CreatePath(
                    new string[] { unit.ProductID, "BOARD,INPUT_BOARD", boardNumber.ToString() });
            // The stored status is unboxed as int, and a status of 0 counts as no signal whatever
            // the input signal says.
            int status = (int)unit.GetValue(sdiBoardPath);

            string inputSignalPath
                = BRIVIRIOAsidePath.CreatePath(
                    new string[] { unit.ProductID, "VIEW_STATUS,INPUT_STATUS", number.ToString() });
            // The input's own signal state is read from the view-status path for this input
            // number.
            var inputSignal = (InputSignal)unit.GetValue(inputSignalPath);

            // Either a zero board status or an input signal that InputSignal.IsNoSignal reports as
            // absent makes the input count as having no signal.
            bool isNoSignal = status == 0 || InputSignal.IsNoSignal(inputSignal);

            // Both store reads above run before this switch, even for ordinary values. With a
            // signal present, -1 and -3 print as plain numbers like any other value, for example
            // "-1", and "--" appears only for those two markers when there is no signal.
            switch (value)
            {
                case -1:
                    if (isNoSignal) return "--";
                    else return value.ToString();

                case -3:
                    if (isNoSignal) return "--";
                    else return value.ToString();

                default:
                    return value.ToString();
            }
        }
    }

    public static class InputBrightnessFactory
    {
        /// <summary>
        /// LANLAREL gets one child keyed "1"; FDX_S gets one per output, and every other model
        /// throws.
        /// </summary>
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    node = new StoreNode(InputTimingMenuExtension.ToID(InputTimingMenu.InputBrightness));
                    StoreNode receiver = new StoreNode("1", GetDefaultValue(), IsValidValue);
                    node.Nodes.Add(receiver);
                    break;

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    node = new StoreNode("INPUT_BRIGHTNESS");
                    for (int i = 1; i <= model.Output(); i++)
                    {
                        StoreNode gae
                            = new StoreNode(i.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue());
                        node.Nodes.Add(gae);
                    }
                    break;

                default:
                    throw new ArgumentException();
            }

            return node;
        }

        private static bool IsValidValue(object value)
        {
            // Non-int values fail at once.
            if (!(value is int brightness)) return false;

            // In Emulate mode -2 is accepted before the range test, so it passes although it is
            // below 80. Other ints must be 80 to 120, so 79 and 121 fail, and outside Emulate
            // every int passes.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                if (brightness == -2) return true;
                if (brightness < 80) return false;
                if (120 < brightness) return false;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            // The default of 100 sits in the middle of the 80 to 120 Emulate range.
            return 100;
        }

        public static string ConvertToString(ProductModel model, int value)
        {
            // -1 and -3 show "--"; every other value, -2 included, gets a percent sign, so 105
            // gives "105%".
            switch (value)
            {
                case -1:
                    return "--";
                case -3:
                    return "--";
                default:
                    return value + "%";
            }
        }

        public static int Parse(string text)
        {
            // Removes every "%" and parses what is left, so "105%" gives 105. Text that isn't a
            // whole number after stripping, such as "--", makes int.Parse throw FormatException.
            return int.Parse(text.Replace("%", string.Empty));
        }
    }

    public static class InputSizeFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    node = new StoreNode(InputTimingMenuExtension.ToID(InputTimingMenu.InputSize));
                    StoreNode receiver = new StoreNode("1", GetDefaultValue(), IsValidValue);
                    node.Nodes.Add(receiver);
                    break;

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    // The FDX_S node is keyed "ACTIVE", with children keyed "1" up to the
                    // model.Output() count.
                    node = new StoreNode("ACTIVE");
                    for (int i = 1; i <= model.Output(); i++)
                    {
                        StoreNode gae
                            = new StoreNode(i.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue());
                        node.Nodes.Add(gae);
                    }
                    break;

                default:
                    throw new ArgumentException();
            }

            return node;
        }

        private static bool IsValidValue(object value)
        {
            // Only the VideoSize type is checked; the Emulate block is empty, so any VideoSize
            // passes in every mode.
            if (!(value is VideoSize size)) return false;

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
            }

            return true;
        }

        /// <summary>
        /// This default is public, unlike the others in this file, and VideoSize.Empty is the
        /// starting value for every child.
        /// </summary>
        public static VideoSize GetDefaultValue()
        {
            return VideoSize.Empty;
        }
    }

    public static class InputPositionFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    node = new StoreNode(InputTimingMenuExtension.ToID(InputTimingMenu.InputPosition));
                    StoreNode receiver = new StoreNode("1", GetDefaultValue(), IsValidValue);
                    node.Nodes.Add(receiver);
                    break;

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    // The FDX_S node is keyed "START_POSITION", with children keyed "1" up to the
                    // model.Output() count.
                    node = new StoreNode("START_POSITION");
                    for (int i = 1; i <= model.Output(); i++)
                    {
                        StoreNode gae
                            = new StoreNode(i.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue());
                        node.Nodes.Add(gae);
                    }
                    break;

                default:
                    throw new ArgumentException();
            }

            return node;
        }

        private static bool IsValidValue(object value)
        {
            // Only the VideoPosition type is checked, so any VideoPosition passes in every mode.
            if (!(value is VideoPosition position)) return false;

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
            }

            return true;
        }

        private static VideoPosition GetDefaultValue()
        {
            return VideoPosition.Empty;
        }
    }

    public class InputSaturationFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    node = new StoreNode(InputTimingMenuExtension.ToID(InputTimingMenu.InputSaturation));
                    StoreNode reader = new StoreNode("1", GetDefaultValue(), IsValidValue);
                    node.Nodes.Add(reader);
                    break;

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    node = new StoreNode("INPUT_SATURATION");
                    for (int i = 1; i <= model.Output(); i++)
                    {
                        StoreNode gae
                            = new StoreNode(i.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue());
                        node.Nodes.Add(gae);
                    }
                    break;

                default:
                    throw new ArgumentException();
            }

            return node;
        }

        private static bool IsValidValue(object value)
        {
            // Non-int values fail at once.
            if (!(value is int saturation)) return false;

            // In Emulate mode saturation must be 0 to 200, so 201 fails; every int passes in other
            // modes.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                if (saturation < 0) return false;
                if (200 < saturation) return false;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 100;
        }

        public static string ConvertToString(ProductModel model, int value)
        {
            // Any negative value shows "--"; otherwise a percent sign is appended, so 150 gives
            // "150%".
            if (value < 0) return "--";
            return value + "%";
        }

        public static int Parse(string text)
        {
            // Strips "%" before parsing, so "150%" gives 150, while "--" makes int.Parse throw
            // FormatException.
            return int.Parse(text.Replace("%", string.Empty));
        }
    }

    public class InputHueFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    node = new StoreNode(InputTimingMenuExtension.ToID(InputTimingMenu.InputHue));
                    StoreNode reader = new StoreNode("1", GetDefaultValue(), IsValidValue);
                    node.Nodes.Add(reader);
                    break;

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    node = new StoreNode("INPUT_HUE");
                    for (int i = 1; i <= model.Output(); i++)
                    {
                        StoreNode gae
                            = new StoreNode(i.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue());
                        node.Nodes.Add(gae);
                    }
                    break;

                default:
                    throw new ArgumentException();
            }

            return node;
        }

        private static bool IsValidValue(object value)
        {
            // Non-int values fail at once.
            if (!(value is int hue)) return false;

            // In Emulate mode hue must be 0 to 359, so 360 fails rather than wrapping to 0; every
            // int passes in other modes.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                if (hue < 0) return false;
                if (359 < hue) return false;
            }

            return true;
        }

        private static int GetDefaultValue()
        {
            return 0;
        }

        /// <summary>
        /// 表示用テキストに変換します。
        /// </summary>
        public static string ConvertToString(ProductModel model, int value)
        {
            // Any negative value shows "--"; otherwise a degree sign is appended, so 45 gives
            // "45°".
            if (value < 0) return "--";
            return value + "°";
        }

        public static int Parse(string text)
        {
            // Strips the degree sign before parsing, so "45°" gives 45, and text that isn't a
            // whole number throws FormatException.
            return int.Parse(text.Replace("°", string.Empty));
        }
    }

    /// <summary>
    /// Holds the channel ID, change time and signal given to the constructor; the setters are
    /// private, so outside code can't change them after construction.
    /// </summary>
    public class InputSignalChangedDomainEvent
    {
        /// <summary>
        /// 入力チャンネルIDを取得します。
        /// </summary>
        public string InputChannelID { get; private set; }

        /// <summary>
        /// 信号状態の変化を通知した日時を取得します。
        /// </summary>
        public DateTime ChangedTime { get; private set; }

        /// <summary>
        /// 入力信号を取得します。
        /// </summary>
        public InputSignal InputSignal { get; private set; }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        public InputSignalChangedDomainEvent(string inputChannelID, DateTime changedTime, InputSignal inputSignal)
        {
            // The arguments are stored as given, with no null check.
            InputChannelID = inputChannelID;
            ChangedTime = changedTime;
            InputSignal = inputSignal;
        }
    }
}
