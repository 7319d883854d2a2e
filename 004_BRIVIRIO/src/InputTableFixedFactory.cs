/*
 * Builds the input table fixed node for the four 18G models. The value stored for each output is
 * an InputTableFixed object rather than an int. That object bundles four enum selections, namely
 * type, aspect, analog and audio, all set once in its constructor. ConvertToString formats all
 * four as comma-separated name:value pairs. Here the ValueType alias names InputTableFixed, so the
 * type checks and casts below refer to that class.
 */
namespace BRIVIRIO
{
    using BRIVIRIO.Properties;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using ValueType = BRIVIRIO.InputTableFixed;

    /// <summary>
    /// All four properties have private setters, so an instance cannot change after construction,
    /// and a new selection needs a new object.
    /// </summary>
    public class InputTableFixed
    {
        public InputTableFixedType Type { get; private set; }

        public InputTableFixedAspectType Aspect { get; private set; }

        public InputTableFixedAnalogType Analog { get; private set; }

        public InputTableFixedAudioType Audio { get; private set; }

        public InputTableFixed(InputTableFixedType type, InputTableFixedAspectType aspect, InputTableFixedAnalogType analog, InputTableFixedAudioType audio)
        {
            this.Type = type;
            this.Aspect = aspect;
            this.Analog = analog;
            this.Audio = audio;
        }
    }

    class InputTableFixedFactory
    {
        public static StoreNode CreateEntity(ProductModel model)
        {
            var analogNode = default(StoreNode);
            var caseMD = model == ProductModel.FDX_44_18G;
            var caseFD = model == ProductModel.FDX_C4_18G;
            var caseHR = model == ProductModel.FDZ_44_18G;
            var caseMF = model == ProductModel.FDZ_C4_18G;
            // Any model outside these four throws ArgumentException.
            if (caseMD || caseFD || caseHR || caseMF)
            {
                analogNode = new StoreNode("INPUT TABLE FIXED", null, null, null, null, null);
                for (var i = 1; i <= model.Output(); ++i)
                {
                    // Each enum gets the value 0 cast from GetDefaultValue, whether or not that
                    // enum names a member at 0. The object is created inside the loop, so each
                    // output has its own instance, passed as both the second and the fourth
                    // StoreNode argument.
                    var defaultValue = new ValueType((InputTableFixedType)GetDefaultValue(), (InputTableFixedAspectType)GetDefaultValue(), (InputTableFixedAnalogType)GetDefaultValue(), (InputTableFixedAudioType)GetDefaultValue());
                    var node = new StoreNode(i.ToString(), defaultValue, IsValidValue, defaultValue, null, null);
                    analogNode.Nodes.Add(node);
                }
            }
            else { throw new ArgumentException(); }

            return analogNode;
        }

        static bool IsValidValue(object value)
        {
            // Only InputTableFixed instances pass this check; a boxed int, for example, fails.
            if (!(value is ValueType)) { return false; }
            if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
            {
                return false;
            }

            return true;
        }

        static int GetDefaultValue()
        {
            return 0;
        }

        public static string ConvertToString(ProductModel model, ValueType value)
        {
            var list = GetPairs();
            // Enum ToString gives the member name, or the number when no member matches. The
            // result therefore reads as "Type:", "Aspect:", "Analog:" and "Audio:", each followed
            // by that text and separated by commas.
            var type = "Type:" + value.Type.ToString();
            var aspect = "Aspect:" + value.Aspect.ToString();
            var analog = "Analog:" + value.Analog.ToString();
            var audio = "Audio:" + value.Audio.ToString();
            return string.Join(",", new[] { type, aspect, analog, audio });
        }

        static List<KeyValuePair<string, int>> GetPairs()
        {
            var list = new List<KeyValuePair<string, int>>
            {
                new KeyValuePair<string, int>(Resources.Digital, 0),
                new KeyValuePair<string, int>(Resources.Analog, 1),
            };
            return list;
        }
    }
}
