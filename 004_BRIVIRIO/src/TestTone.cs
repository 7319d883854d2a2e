/*
 * Pairs a tone with a speaker and converts the pair to and from the text "<tone id> <speaker id>".
 * Two instances are equal when both parts match. When the tone is Off, the speaker is left out of
 * the text and Parse then fills in Speaker.ALL, so any Off pair reads back as Off with ALL.
 */
using System;

namespace BRIVIRIO
{
    public class TestTone
    {
        public Tone Tone { get; private set; }
        public Speaker Speaker { get; private set; }

        public TestTone(Tone tone, Speaker speaker)
        {
            Tone = tone;
            Speaker = speaker;
        }

        /// <summary>
        /// Off with ALL, which is also what Parse returns for text it cannot match.
        /// </summary>
        public static TestTone Empty
        {
            get
            {
                return new TestTone(Tone.Off, Speaker.ALL);
            }
        }

        public override bool Equals(object obj)
        {
            return obj is TestTone another && Tone == another.Tone && Speaker == another.Speaker;
        }

        /// <summary>
        /// XOR of the two enum values, so equal instances give equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)Tone ^ (int)Speaker;
        }

        public override string ToString()
        {
            var text = ToneExtension.ToID(Tone);
            if (Tone != Tone.Off)
            {
                text += " " + SpeakerExtension.ToID(Speaker);
            }

            return text;
        }

        /// <summary>
        /// Splits at the first space. Without a space, the whole text is the tone and the speaker
        /// stays ALL.
        /// </summary>
        public static TestTone Parse(string text)
        {
            var tone = Tone.Off;
            var speaker = Speaker.ALL;

            var index = text.IndexOf(" ");

            var toneText = string.Empty;
            var speakerText = string.Empty;

            if (index == -1)
            {
                toneText = text;
                foreach (var item in Enum.GetValues(typeof(Tone)))
                {
                    // If nothing matches, the tone stays Off. If several enum values share an ID,
                    // the last one in enum order wins.
                    if (ToneExtension.ToID((Tone)item) == toneText)
                    {
                        tone = (Tone)item;
                    }
                }
            }
            else
            {
                toneText = text.Substring(0, index);
                foreach (var item in Enum.GetValues(typeof(Tone)))
                {
                    if (ToneExtension.ToID((Tone)item) == toneText)
                    {
                        tone = (Tone)item;
                    }
                }

                // Everything after the first space is the speaker text. If it matches no speaker
                // ID, the speaker stays ALL.
                speakerText = text.Substring(index + 1, text.Length - index - 1);
                foreach (var item in Enum.GetValues(typeof(Speaker)))
                {
                    if (SpeakerExtension.ToID((Speaker)item) == speakerText)
                    {
                        speaker = (Speaker)item;
                    }
                }
            }

            return new TestTone(tone, speaker);
        }
    }
}
