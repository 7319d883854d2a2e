/*
 * Builds the settings-store nodes for per-input audio format codes and turns those codes into
 * display text and back. An AudioFormat holds seven integer codes (LinearPCM, Dolby Digital, AAC,
 * Dolby Digital Plus, DTS, DTS-HD, Dolby TrueHD) whose meaning depends on the product series. The
 * LANLAREL models use one code table and the FDX_S models another, so CreateEntity, the validators
 * and ConvertToString all switch on the model first. ConvertToString emits seven comma-separated
 * "label:rate" segments, which the single-format helpers split by position, and Parse reads
 * LANLAREL-style text back into codes.
 */
using System.Linq;

namespace BRIVIRIO
{
    public static class AudioFormatFactory
    {
        /// <summary>
        /// Returns a parent node with no value of its own whose children each hold one AudioFormat,
        /// a default and the series-specific predicate. The child count, keys and default codes
        /// differ between the two series handled below. Any other model throws ArgumentException.
        /// </summary>
        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode node = null;

            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    // LANLAREL models get a single child: the parent is keyed by
                    // EDIDMenu.AudioFormat.ToID() and holds exactly one child, "1".
                    node = new StoreNode(EDIDMenu.AudioFormat.ToID(),
                        predicate: null,
                        defaultValue: null,
                        virtualValue: null,
                        toValueFunction: null);
                    // GetDefaultValue is called twice, and AudioFormat.Empty builds a new object
                    // on each read, so the virtual and default values are separate instances. Both
                    // are LinearPCM code 4 (48kHz in the LANLAREL table) with every other format
                    // off.
                    var childNodeDefault = new StoreNode("1",
                        virtualValue: GetDefaultValue(),
                        predicate: IsValidValueInLANLARELSeries,
                        defaultValue: GetDefaultValue(),
                        toValueFunction: null);
                    node.Nodes.Add(childNodeDefault);
                    break;

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S64:
                    // FDX_S models key the parent by the literal "AUDIO_FORMAT" and give each
                    // input its own child.
                    node = new StoreNode("AUDIO_FORMAT", predicate: null, defaultValue: null, virtualValue: null, toValueFunction: null);

                    // Children are numbered from 1 up to model.Input() inclusive. If Input()
                    // returned 16, the keys would be "1" through "16"; a result below 1 leaves the
                    // parent with no children.
                    for (int index = 1; index <= model.Input(); ++index)
                    {
                        // Code 3 means 48kHz in the FDX table, while in the LANLAREL table 48kHz
                        // is 4. So this default is the same setting as AudioFormat.Empty written
                        // in FDX codes: LinearPCM at 48kHz and the other six formats off. Each
                        // child gets its own two new instances.
                        var childNode = new StoreNode(index.ToString(),
                            virtualValue: new AudioFormat(3, 0, 0, 0, 0, 0, 0),
                            predicate: IsValidValueInFDX2Series,
                            defaultValue: new AudioFormat(3, 0, 0, 0, 0, 0, 0),
                            toValueFunction: null);

                        node.Nodes.Add(childNode);
                    }
                    break;

                default:
                    throw new System.ArgumentException();
            }

            return node;
        }

        /// <summary>
        /// Any AudioFormat passes unless the application runs in Emulate mode. Only then are the
        /// ranges checked: LinearPCM must be 2 to 6 or 8 and every other format must be 0 or 1.
        /// </summary>
        private static bool IsValidValueInLANLARELSeries(object value)
        {
            // Anything that is not an AudioFormat, including null, is rejected in every mode.
            if (!(value is AudioFormat))
            {
                return false;
            }

            // Inside Emulate mode, the accepted codes are exactly those
            // ConvertToStringInLANLARELSeries has a case for, so an accepted value converts to
            // text without throwing.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var audioFormat = (AudioFormat)value;

                // The FX/FDX table uses codes 2 to 6 and 8 (192kHz); code 7 is not used.
                if (audioFormat.LinearPCM < 2 || 8 < audioFormat.LinearPCM || audioFormat.LinearPCM == 7)
                {
                    return false;
                }
                if (audioFormat.DolbyDigital != 0 && audioFormat.DolbyDigital != 1)
                {
                    return false;
                }
                if (audioFormat.AAC != 0 && audioFormat.AAC != 1)
                {
                    return false;
                }
                if (audioFormat.DolbyDigitalPlus != 0 && audioFormat.DolbyDigitalPlus != 1)
                {
                    return false;
                }
                if (audioFormat.DTS != 0 && audioFormat.DTS != 1)
                {
                    return false;
                }
                if (audioFormat.DTSHD != 0 && audioFormat.DTSHD != 1)
                {
                    return false;
                }
                if (audioFormat.DolbyTrueHD != 0 && audioFormat.DolbyTrueHD != 1)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Any AudioFormat passes unless the application runs in Emulate mode. Only then are the
        /// codes checked against the FDX2 table.
        /// </summary>
        private static bool IsValidValueInFDX2Series(object value)
        {
            // A non-AudioFormat, including null, returns false in every mode.
            if (!(value is AudioFormat))
            {
                return false;
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                var audioFormat = (AudioFormat)value;

                // -1 is accepted for every code. For LinearPCM it makes
                // ConvertToStringInFDX2Series return "--" and skip the other six codes, so those
                // codes never reach the text.
                if (audioFormat.LinearPCM != -1 && (audioFormat.LinearPCM < 1 || 7 < audioFormat.LinearPCM))
                {
                    return false;
                }
                // Each other code may range from -1 up to its highest case in
                // ConvertToStringInFDX2Series: 3 for Dolby Digital and Dolby Digital Plus, 5 for
                // AAC and DTS, 7 for DTS-HD and Dolby TrueHD. A code with no case there, such as
                // -1 next to a LinearPCM other than -1, adds only its separating comma to the
                // text.
                if (audioFormat.DolbyDigital < -1 || 3 < audioFormat.DolbyDigital
                    || audioFormat.AAC < -1 || 5 < audioFormat.AAC
                    || audioFormat.DolbyDigitalPlus < -1 || 3 < audioFormat.DolbyDigitalPlus
                    || audioFormat.DTS < -1 || 5 < audioFormat.DTS
                    || audioFormat.DTSHD < -1 || 7 < audioFormat.DTSHD
                    || audioFormat.DolbyTrueHD < -1 || 7 < audioFormat.DolbyTrueHD)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns a fresh instance on each call, because AudioFormat.Empty constructs a new object
        /// every time it is read.
        /// </summary>
        private static AudioFormat GetDefaultValue()
        {
            return AudioFormat.Empty;
        }

        /// <summary>
        /// Picks the code table by model. The output of both series is consumed by
        /// ConvertToSingleFormatString, which expects comma-separated "label:rate" segments in the
        /// same order.
        /// </summary>
        public static string ConvertToString(ProductModel model, AudioFormat value)
        {
            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    return ConvertToStringInLANLARELSeries(value);

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S64:
                    return ConvertToStringInFDX2Series(value);
                // Unsupported models throw ArithmeticException here, while CreateEntity throws
                // ArgumentException for the same case; this matters to callers that catch one
                // exception type.
                default:
                    throw new System.ArithmeticException();
            }
        }

        /// <summary>
        /// The index is the segment position in the converted text: 0 LinearPCM, 1 Dolby Digital, 2
        /// AAC, 3 Dolby Digital Plus, 4 DTS, 5 DTS-HD and 6 Dolby TrueHD. This is the order in
        /// which both series converters append them.
        /// </summary>
        public static string ConvertToLinearPCMString(ProductModel model, AudioFormat value)
        {
            return ConvertToSingleFormatString(model, value, 0);
        }

        public static string ConvertToDolbyDigitalString(ProductModel model, AudioFormat value)
        {
            return ConvertToSingleFormatString(model, value, 1);
        }

        public static string ConvertToAACString(ProductModel model, AudioFormat value)
        {
            return ConvertToSingleFormatString(model, value, 2);
        }

        public static string ConvertToDolbyDigitalPlusString(ProductModel model, AudioFormat value)
        {
            return ConvertToSingleFormatString(model, value, 3);
        }

        public static string ConvertToDTSString(ProductModel model, AudioFormat value)
        {
            return ConvertToSingleFormatString(model, value, 4);
        }

        public static string ConvertToDTSHDString(ProductModel model, AudioFormat value)
        {
            return ConvertToSingleFormatString(model, value, 5);
        }

        public static string ConvertToDolbyTrueHDString(ProductModel model, AudioFormat value)
        {
            return ConvertToSingleFormatString(model, value, 6);
        }

        /// <summary>
        /// Converts the whole value with ConvertToString, splits it on commas and returns the text
        /// after the last colon of the segment at formatIndex. Example: LANLAREL value (4, 1, 0, 0,
        /// 0, 0, 0) with formatIndex 1 takes the Dolby Digital segment and returns "48kHz", and a
        /// format that is off returns the Off resource text. A code with no case leaves an empty
        /// segment, which yields an empty string. Positions only line up if no resource text
        /// contains a comma.
        /// </summary>
        private static string ConvertToSingleFormatString(ProductModel model, AudioFormat value, int formatIndex)
        {
            var text = ConvertToString(model, value);
            var lengthFormat = text.Split(',').Count();
            // A single segment can only come from the FDX "--" placeholder for LinearPCM -1. That
            // text is returned whatever formatIndex asks for.
            if (lengthFormat == 1)
            {
                return text.Split(',').First();
            }
            System.Console.WriteLine(lengthFormat);

            return text.Split(',')[formatIndex].Split(':').Last();
        }

        /// <summary>
        /// Builds seven comma-separated "label:rate" segments from LANLAREL codes, with labels
        /// taken from the resources. For the six formats after LinearPCM, 0 gives the Off text and
        /// 1 gives the one rate that format supports. Any other code leaves its segment empty.
        /// Example: AudioFormat.Empty yields a 48kHz LinearPCM segment followed by six Off
        /// segments.
        /// </summary>
        public static string ConvertToStringInLANLARELSeries(AudioFormat value)
        {
            string text = string.Empty;

            System.Console.WriteLine("1");
            // Only 2 to 6 and 8 have text here. Any other LinearPCM, including 0 and 7, throws
            // ArgumentException before any other field is read.
            switch (value.LinearPCM)
            {
                case 2:
                    text += Properties.Resources.LinearPCM + ":32kHz";
                    break;
                case 3:
                    text += Properties.Resources.LinearPCM + ":44.1kHz";
                    break;
                case 4:
                    text += Properties.Resources.LinearPCM + ":48kHz ";
                    break;
                case 5:
                    text += Properties.Resources.LinearPCM + ":88.2kHz";
                    break;
                case 6:
                    text += Properties.Resources.LinearPCM + ":96kHz";
                    break;
                case 8:
                    text += Properties.Resources.LinearPCM + ":192kHz";
                    break;
                default:
                    throw new System.ArgumentException();
            }

            // A separator is appended before each remaining format whatever its code, so every
            // successful call appends six commas. ConvertToSingleFormatString and Parse rely on
            // that for positions.
            text += ",";
            System.Console.WriteLine("2");
            switch (value.DolbyDigital)
            {
                case 0:
                    text += Properties.Resources.DolbyDigital + ":" + Properties.Resources.Off;
                    break;
                case 1:
                    text += Properties.Resources.DolbyDigital + ":48kHz";
                    break;
            }

            text += ",";
            System.Console.WriteLine("3");
            switch (value.AAC)
            {
                case 0:
                    text += Properties.Resources.AAC + ":" + Properties.Resources.Off;
                    break;
                case 1:
                    text += Properties.Resources.AAC + ":96kHz";
                    break;
            }

            text += ",";
            System.Console.WriteLine("4");
            switch (value.DolbyDigitalPlus)
            {
                case 0:
                    text += Properties.Resources.DolbyDigitalPlus + ":" + Properties.Resources.Off;
                    break;
                case 1:
                    text += Properties.Resources.DolbyDigitalPlus + ":48kHz";
                    break;
            }

            text += ",";
            System.Console.WriteLine("5");
            switch (value.DTS)
            {
                case 0:
                    text += Properties.Resources.DTS + ":" + Properties.Resources.Off;
                    break;
                case 1:
                    text += Properties.Resources.DTS + ":96kHz";
                    break;
            }

            text += ",";
            System.Console.WriteLine("6");
            switch (value.DTSHD)
            {
                case 0:
                    text += Properties.Resources.DTSHD + ":" + Properties.Resources.Off;
                    break;
                case 1:
                    text += Properties.Resources.DTSHD + ":192kHz";
                    break;
            }

            text += ",";
            System.Console.WriteLine("7");
            switch (value.DolbyTrueHD)
            {
                case 0:
                    text += Properties.Resources.DolbyTrueHD + ":" + Properties.Resources.Off;
                    break;
                case 1:
                    text += Properties.Resources.DolbyTrueHD + ":192kHz";
                    break;
            }

            return text;
        }

        /// <summary>
        /// Uses the same layout as the LANLAREL converter but with the FDX code table, where rates
        /// start at 1 instead of 2. For example, 3 is 48kHz here but 44.1kHz for LANLAREL. Apart
        /// from LinearPCM, an unknown code adds nothing but its separator.
        /// </summary>
        public static string ConvertToStringInFDX2Series(AudioFormat value)
        {
            string text = string.Empty;


            // -1 returns "--" at once, with no separators and before any other code is read. A
            // LinearPCM outside -1 and 1 to 7 is written to the console and then throws
            // ArgumentException.
            switch (value.LinearPCM)
            {
                case -1:
                    text = "--";
                    return text;
                case 1:
                    text += Properties.Resources.LinearPCM + ":32kHz";
                    break;
                case 2:
                    text += Properties.Resources.LinearPCM + ":44.1kHz";
                    break;
                case 3:
                    text += Properties.Resources.LinearPCM + ":48kHz";
                    break;
                case 4:
                    text += Properties.Resources.LinearPCM + ":88.2kHz";
                    break;
                case 5:
                    text += Properties.Resources.LinearPCM + ":96kHz";
                    break;
                case 6:
                    text += Properties.Resources.LinearPCM + ":176.4kHz";
                    break;
                case 7:
                    text += Properties.Resources.LinearPCM + ":192kHz";
                    break;
                default:
                    System.Console.WriteLine("LinearPCM:"+value.LinearPCM);
                    throw new System.ArgumentException();
            }

            text += ",";
            // Dolby Digital and Dolby Digital Plus go up to 48kHz (code 3); AAC and DTS go up to
            // 96kHz (code 5).
            switch (value.DolbyDigital)
            {
                case 0:
                    text += Properties.Resources.DolbyDigital + ":" + Properties.Resources.Off;
                    break;
                case 1:
                    text += Properties.Resources.DolbyDigital + ":32kHz";
                    break;
                case 2:
                    text += Properties.Resources.DolbyDigital + ":44.1kHz";
                    break;
                case 3:
                    text += Properties.Resources.DolbyDigital + ":48kHz";
                    break;
            }

            text += ",";
            switch (value.AAC)
            {
                case 0:
                    text += Properties.Resources.AAC + ":" + Properties.Resources.Off;
                    break;
                case 1:
                    text += Properties.Resources.AAC + ":32kHz";
                    break;
                case 2:
                    text += Properties.Resources.AAC + ":44.1kHz";
                    break;
                case 3:
                    text += Properties.Resources.AAC + ":48kHz";
                    break;
                case 4:
                    text += Properties.Resources.AAC + ":88.2kHz";
                    break;
                case 5:
                    text += Properties.Resources.AAC + ":96kHz";
                    break;
            }

            text += ",";
            switch (value.DolbyDigitalPlus)
            {
                case 0:
                    text += Properties.Resources.DolbyDigitalPlus + ":" + Properties.Resources.Off;
                    break;
                case 1:
                    text += Properties.Resources.DolbyDigitalPlus + ":32kHz";
                    break;
                case 2:
                    text += Properties.Resources.DolbyDigitalPlus + ":44.1kHz";
                    break;
                case 3:
                    text += Properties.Resources.DolbyDigitalPlus + ":48kHz";
                    break;
            }

            text += ",";
            switch (value.DTS)
            {
                case 0:
                    text += Properties.Resources.DTS + ":" + Properties.Resources.Off;
                    break;
                case 1:
                    text += Properties.Resources.DTS + ":32kHz";
                    break;
                case 2:
                    text += Properties.Resources.DTS + ":44.1kHz";
                    break;
                case 3:
                    text += Properties.Resources.DTS + ":48kHz ";
                    break;
                case 4:
                    text += Properties.Resources.DTS + ":88.2kHz";
                    break;
                case 5:
                    text += Properties.Resources.DTS + ":96kHz";
                    break;
            }

            text += ",";
            // DTS-HD and Dolby TrueHD have no case for code 1, since their rates start at 2
            // (44.1kHz), so code 1 leaves the segment empty.
            switch (value.DTSHD)
            {
                case 0:
                    text += Properties.Resources.DTSHD + ":" + Properties.Resources.Off;
                    break;
                case 2:
                    text += Properties.Resources.DTSHD + ":44.1kHz";
                    break;
                case 3:
                    text += Properties.Resources.DTSHD + ":48kHz";
                    break;
                case 4:
                    text += Properties.Resources.DTSHD + ":88.2kHz";
                    break;
                case 5:
                    text += Properties.Resources.DTSHD + ":96kHz";
                    break;
                case 6:
                    text += Properties.Resources.DTSHD + ":176.4kHz";
                    break;
                case 7:
                    text += Properties.Resources.DTSHD + ":192kHz";
                    break;
            }

            text += ",";
            switch (value.DolbyTrueHD)
            {
                case 0:
                    text += Properties.Resources.DolbyTrueHD + ":" + Properties.Resources.Off;
                    break;
                case 2:
                    text += Properties.Resources.DolbyTrueHD + ":44.1kHz";
                    break;
                case 3:
                    text += Properties.Resources.DolbyTrueHD + ":48kHz";
                    break;
                case 4:
                    text += Properties.Resources.DolbyTrueHD + ":88.2kHz";
                    break;
                case 5:
                    text += Properties.Resources.DolbyTrueHD + ":96kHz";
                    break;
                case 6:
                    text += Properties.Resources.DolbyTrueHD + ":176.4kHz";
                    break;
                case 7:
                    text += Properties.Resources.DolbyTrueHD + ":192kHz";
                    break;
            }

            return text;
        }

        /// <summary>
        /// Reads LANLAREL-style text, as made by ConvertToStringInLANLARELSeries, back into codes.
        /// The text is split on commas and each of the seven segments is matched by substring with
        /// IndexOf. Fewer than seven segments makes the array index throw IndexOutOfRangeException,
        /// and a segment with no recognised value throws ArgumentException. Codes follow the
        /// LANLAREL table (48kHz gives 4, 192kHz gives 8), and 176.4kHz has no case.
        /// </summary>
        public static AudioFormat Parse(string text)
        {
            var splitedText = text.Split(',');

            int linearPCM;
            // Checks run in order and the first rate found wins. For example, a segment ending in
            // 192kHz misses 32kHz, 44.1kHz, 48kHz, 88.2kHz and 96kHz, then matches 192kHz and
            // gives 8.
            if (0 <= splitedText[0].IndexOf("32kHz"))
            {
                linearPCM = 2;
            }
            else if (0 <= splitedText[0].IndexOf("44.1kHz"))
            {
                linearPCM = 3;
            }
            else if (0 <= splitedText[0].IndexOf("48kHz"))
            {
                linearPCM = 4;
            }
            else if (0 <= splitedText[0].IndexOf("88.2kHz"))
            {
                linearPCM = 5;
            }
            else if (0 <= splitedText[0].IndexOf("96kHz"))
            {
                linearPCM = 6;
            }
            else if (0 <= splitedText[0].IndexOf("192kHz"))
            {
                linearPCM = 8;
            }
            else
            {
                throw new System.ArgumentException();
            }

            int dolbyDigital;
            // Off is tested before the rate, so a segment holding the Off text gives 0 whatever
            // else it contains. Each format accepts only its single LANLAREL rate for code 1,
            // which for Dolby Digital is 48kHz.
            if (0 <= splitedText[1].IndexOf(Properties.Resources.Off))
            {
                dolbyDigital = 0;
            }
            else if (0 <= splitedText[1].IndexOf("48kHz"))
            {
                dolbyDigital = 1;
            }
            else
            {
                throw new System.ArgumentException();
            }

            int aac;
            if (0 <= splitedText[2].IndexOf(Properties.Resources.Off))
            {
                aac = 0;
            }
            else if (0 <= splitedText[2].IndexOf("96kHz"))
            {
                aac = 1;
            }
            else
            {
                throw new System.ArgumentException();
            }

            int dolbyDigitalPlus;
            if (0 <= splitedText[3].IndexOf(Properties.Resources.Off))
            {
                dolbyDigitalPlus = 0;
            }
            else if (0 <= splitedText[3].IndexOf("48kHz"))
            {
                dolbyDigitalPlus = 1;
            }
            else
            {
                throw new System.ArgumentException();
            }

            int dts;
            if (0 <= splitedText[4].IndexOf(Properties.Resources.Off))
            {
                dts = 0;
            }
            else if (0 <= splitedText[4].IndexOf("96kHz"))
            {
                dts = 1;
            }
            else
            {
                throw new System.ArgumentException();
            }

            int dtsHd;
            if (0 <= splitedText[5].IndexOf(Properties.Resources.Off))
            {
                dtsHd = 0;
            }
            else if (0 <= splitedText[5].IndexOf("192kHz"))
            {
                dtsHd = 1;
            }
            else
            {
                throw new System.ArgumentException();
            }

            int dolbyTrueHD;
            if (0 <= splitedText[6].IndexOf(Properties.Resources.Off))
            {
                dolbyTrueHD = 0;
            }
            else if (0 <= splitedText[6].IndexOf("192kHz"))
            {
                dolbyTrueHD = 1;
            }
            else
            {
                throw new System.ArgumentException();
            }

            return new AudioFormat(linearPCM, dolbyDigital, aac, dolbyDigitalPlus, dts, dtsHd, dolbyTrueHD);
        }
    }

    /// <summary>
    /// Holds one integer code per audio format, seven in all. The setters are private, so a value
    /// only changes by building a new instance. A code has no fixed meaning of its own: the same
    /// number maps to different rates in the LANLAREL and FDX tables of AudioFormatFactory. In both
    /// tables, 0 means off for every format except LinearPCM.
    /// </summary>
    public class AudioFormat
    {
        /// <summary>
        /// LinearPCM adopted audio format setting
        /// </summary>
        public int LinearPCM { get; private set; }

        /// <summary>
        /// DolbyDigital adopted audio format setting
        /// </summary>
        public int DolbyDigital { get; private set; }

        /// <summary>
        /// AAC adopted audio format setting
        /// </summary>
        public int AAC { get; private set; }

        /// <summary>
        /// DolbyDigitalPlus adopted audio format setting
        /// </summary>
        public int DolbyDigitalPlus { get; private set; }

        /// <summary>
        /// DTS adopted audio format setting
        /// </summary>
        public int DTS { get; private set; }

        /// <summary>
        /// DTSHD adopted audio format setting
        /// </summary>
        public int DTSHD { get; private set; }

        /// <summary>
        /// DolbyTrueHD adopted audio format setting
        /// </summary>
        public int DolbyTrueHD { get; private set; }

        public AudioFormat(int linearPCM, int dolbyDigital, int aac, int dolbyDigitalPlus, int dts, int dtsHD, int dolbyTrueHD)
        {
            this.LinearPCM = linearPCM;
            this.DolbyDigital = dolbyDigital;
            this.AAC = aac;
            this.DolbyDigitalPlus = dolbyDigitalPlus;
            this.DTS = dts;
            this.DTSHD = dtsHD;
            this.DolbyTrueHD = dolbyTrueHD;
        }

        /// <summary>
        /// Each read returns a new instance with LinearPCM code 4 and the rest 0. In the LANLAREL
        /// table this is 48kHz with every other format off, and CreateEntity uses it as the
        /// LANLAREL default.
        /// </summary>
        public static AudioFormat Empty
        {
            get
            {
                return new AudioFormat(4, 0, 0, 0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Returns object's default text, the type name, not the codes;
        /// AudioFormatFactory.ConvertToString gives readable text.
        /// </summary>
        public override string ToString()
        {
            return base.ToString();
        }

        /// <summary>
        /// Two instances are equal when all seven codes match; the type test also makes null and
        /// other types unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is AudioFormat another && LinearPCM == another.LinearPCM && DolbyDigital == another.DolbyDigital
                && AAC == another.AAC && DolbyDigitalPlus == another.DolbyDigitalPlus && DTS == another.DTS
                && DTSHD == another.DTSHD && DolbyTrueHD == another.DolbyTrueHD;
        }

        /// <summary>
        /// XOR of the seven codes keeps equal values on equal hashes. For example, Empty gives 4
        /// and the FDX default (3, 0, 0, 0, 0, 0, 0) gives 3. Different values can share a hash,
        /// such as (2, 1, 1, 0, 0, 0, 0) and (2, 0, 0, 0, 0, 0, 0).
        /// </summary>
        public override int GetHashCode()
        {
            return LinearPCM ^ DolbyDigital ^ AAC ^ DolbyDigitalPlus ^ DTS ^ DTSHD ^ DolbyTrueHD;
        }
    }
}
