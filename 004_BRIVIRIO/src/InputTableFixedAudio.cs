/*
 * Pairs each InputTableFixedAudioType with its stored integer and looks the pair up in either
 * direction. A lookup by type uses the MSD62 series mapping, where Off is 0 and On is 1. A lookup
 * by number walks the enum members through that mapping until a Value matches. Every call returns
 * a new instance.
 */
namespace BRIVIRIO
{
    using System.Collections.Generic;

    using InputTableFixedAudioTypeKeyValue = System.Collections.Generic.KeyValuePair<BRIVIRIO.InputTableFixedAudioType, BRIVIRIO.InputTableFixedAudio>;

    public class InputTableFixedAudio
    {
        public InputTableFixedAudioType Type { get; private set; }

        public int Value { get; private set; }

        /// <summary>
        /// Type and Value are set only here; the private setters keep the pair fixed afterwards.
        /// </summary>
        public InputTableFixedAudio(InputTableFixedAudioType type, int value)
        {
            this.Type = type;
            this.Value = value;
        }

        public static InputTableFixedAudio GetInputTableFixedAudio(InputTableFixedAudioType type)
        {
            var result = default(InputTableFixedAudio);
            result = GetInputTableFixedAudioInMSD62Series(type);
            return result;
        }

        public static InputTableFixedAudio GetInputTableFixedAudio(int value)
        {
            // Any enum member other than Off and On makes the mapping throw ArgumentException when
            // it is reached, which stops the search.
            foreach (InputTableFixedAudioType v in System.Enum.GetValues(typeof(InputTableFixedAudioType)))
            {
                var r = GetInputTableFixedAudio(v);
                if (r.Value == value) { return r; }
            }
            // A number with no match, such as 2, throws KeyNotFoundException.
            throw new KeyNotFoundException();
        }

        static InputTableFixedAudio GetInputTableFixedAudioInMSD62Series(InputTableFixedAudioType type)
        {
            switch (type)
            {
            case InputTableFixedAudioType.Off:
                return new InputTableFixedAudio(type, 0);

            case InputTableFixedAudioType.On:
                return new InputTableFixedAudio(type, 1);

            default:
                // Any type other than Off or On has no number in this series.
                throw new System.ArgumentException();
            }
        }
    }
}
