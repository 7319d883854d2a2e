/*
 * Pairs each InputTableFixedAnalogType with its stored integer and looks the pair up in either
 * direction. A lookup by type goes through the MSD62 series mapping, where Off is 0 and On is 1. A
 * lookup by number tries each enum member through that same mapping in turn. Every call returns a
 * new instance.
 */
namespace BRIVIRIO
{
    using System.Collections.Generic;

    using InputTableFixedAnalogTypeKeyValue = System.Collections.Generic.KeyValuePair<BRIVIRIO.InputTableFixedAnalogType, BRIVIRIO.InputTableFixedAnalog>;

    public class InputTableFixedAnalog
    {
        public InputTableFixedAnalogType Type { get; private set; }

        public int Value { get; private set; }

        /// <summary>
        /// Type and Value are set only here; the private setters keep the pair fixed afterwards.
        /// </summary>
        public InputTableFixedAnalog(InputTableFixedAnalogType type, int value)
        {
            this.Type = type;
            this.Value = value;
        }

        public static InputTableFixedAnalog GetInputTableFixedAnalog(InputTableFixedAnalogType type)
        {
            var result = default(InputTableFixedAnalog);
            result = GetInputTableFixedAnalogInMSD62Series(type);
            return result;
        }

        public static InputTableFixedAnalog GetInputTableFixedAnalog(int value)
        {
            // Any enum member other than Off and On makes the mapping throw ArgumentException when
            // it is reached, which stops the search.
            foreach (InputTableFixedAnalogType v in System.Enum.GetValues(typeof(InputTableFixedAnalogType)))
            {
                var r = GetInputTableFixedAnalog(v);
                if (r.Value == value) { return r; }
            }
            // A number with no match, such as 2, throws KeyNotFoundException.
            throw new KeyNotFoundException();
        }

        static InputTableFixedAnalog GetInputTableFixedAnalogInMSD62Series(InputTableFixedAnalogType type)
        {
            switch (type)
            {
            case InputTableFixedAnalogType.Off:
                return new InputTableFixedAnalog(type, 0);

            case InputTableFixedAnalogType.On:
                return new InputTableFixedAnalog(type, 1);

            default:
                // Any type other than Off or On has no number in this series.
                throw new System.ArgumentException();
            }
        }
    }
}
