/*
 * Pairs each InputTableFixedAspectType with its stored integer and looks the pair up in either
 * direction. A lookup by type uses the MSD62 series mapping, where Off is 0 and On is 1. A lookup
 * by number walks the enum members through that mapping until a Value matches. Every call returns
 * a new instance.
 */
namespace BRIVIRIO
{
    using System.Collections.Generic;

    using InputTableFixedAspectTypeKeyValue = System.Collections.Generic.KeyValuePair<BRIVIRIO.InputTableFixedAspectType, BRIVIRIO.InputTableFixedAspect>;

    public class InputTableFixedAspect
    {
        public InputTableFixedAspectType Type { get; private set; }

        public int Value { get; private set; }

        /// <summary>
        /// Type and Value are set only here; the private setters keep the pair fixed afterwards.
        /// </summary>
        public InputTableFixedAspect(InputTableFixedAspectType type, int value)
        {
            this.Type = type;
            this.Value = value;
        }

        public static InputTableFixedAspect GetInputTableFixedAspect(InputTableFixedAspectType type)
        {
            var result = default(InputTableFixedAspect);
            result = GetInputTableFixedAspectInMSD62Series(type);
            return result;
        }

        public static InputTableFixedAspect GetInputTableFixedAspect(int value)
        {
            // Any enum member other than Off and On makes the mapping throw ArgumentException when
            // it is reached, which stops the search.
            foreach (InputTableFixedAspectType v in System.Enum.GetValues(typeof(InputTableFixedAspectType)))
            {
                var r = GetInputTableFixedAspect(v);
                if (r.Value == value) { return r; }
            }
            // A number with no match, such as 2, throws KeyNotFoundException.
            throw new KeyNotFoundException();
        }

        static InputTableFixedAspect GetInputTableFixedAspectInMSD62Series(InputTableFixedAspectType type)
        {
            switch (type)
            {
            case InputTableFixedAspectType.Off:
                return new InputTableFixedAspect(type, 0);

            case InputTableFixedAspectType.On:
                return new InputTableFixedAspect(type, 1);

            default:
                // Any type other than Off or On has no number in this series.
                throw new System.ArgumentException();
            }
        }
    }
}
