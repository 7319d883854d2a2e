/*
 * Builds the list of command-link entries for the MSD62 models, and defines two helper types used
 * with it. GetCommandLinkNameAndEventNoPairs checks the model and then calls
 * GetCommandLinkNameAndEventNoPairsMSD62Series. That method creates one IDNumberPublisher and
 * passes it through four part builders in a fixed order: command planes, power, display power,
 * then crosspoints. Each part calls AddToKeyValuePairs, which pairs a display name and an
 * ExecutionConditionTag with the publisher's next Publish result. Because the parts share the
 * publisher, reordering the calls changes which number each entry receives.
 */
using System;
using System.Collections.Generic;

namespace BRIVIRIO.Product
{
    /// <summary>
    /// Wraps a list of LinkTargetCommand and exposes it as a read-only collection, though the
    /// indexer also lets callers replace an element.
    /// </summary>
    public class LinkTargetCommandGroup : IReadOnlyCollection<LinkTargetCommand>
    {
        private List<LinkTargetCommand> LinkTargets { get; set; }

        public int Count => ((IReadOnlyCollection<LinkTargetCommand>)LinkTargets).Count;

        /// <summary>
        /// Fixed at 10 when the object is created and never changed afterwards. Nothing in this
        /// class compares it with Count.
        /// </summary>
        public int MaxLength { get; private set; } = 10;

        /// <summary>
        /// Copies the given commands into a new list, so later changes to the source collection are
        /// not seen here. A null argument makes AddRange throw.
        /// </summary>
        public LinkTargetCommandGroup(IEnumerable<LinkTargetCommand> commands)
        {
            LinkTargets = new List<LinkTargetCommand>();
            LinkTargets.AddRange(commands);
        }

        /// <summary>
        /// Reads or replaces an element in place; Count stays the same. An index outside 0..Count-1
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public LinkTargetCommand this[int index]
        {
            get => LinkTargets[index];
            set => LinkTargets[index] = value;
        }

        public IEnumerator<LinkTargetCommand> GetEnumerator()
        {
            return ((IEnumerable<LinkTargetCommand>)LinkTargets).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<LinkTargetCommand>)LinkTargets).GetEnumerator();
        }

        /// <summary>
        /// Returns a group with no commands (Count 0).
        /// </summary>
        public static LinkTargetCommandGroup Default()
        {
            return new LinkTargetCommandGroup(new List<LinkTargetCommand>());
        }

    }

    /// <summary>
    /// Pairs a condition kind with its detail. In this file the detail is either a comma-joined
    /// string such as "A,PLANE A", "3,ON" or "2,5", or null for plain power on and off.
    /// </summary>
    public class ExecutionConditionTag
    {
        public ExecutionConditionType Type { get; private set; }
        public object Tag { get; private set; }

        public ExecutionConditionTag(ExecutionConditionType type, object tag)
        {
            Type = type;
            Tag = tag;
        }
    }

    public static class CommandLinkPairs
    {
        /// <summary>
        /// Extension on ProductModel. Only MSD_6203, MSD_6204, MSD_6206 and MSD_6208 are accepted;
        /// every other model throws ArgumentException. Each call builds a new list with a new
        /// publisher starting from 0.
        /// </summary>
        public static List<CommandLinkInfo> GetCommandLinkNameAndEventNoPairs(this ProductModel model)
        {
            switch (model)
            {
                case ProductModel.MSD_6203:
                case ProductModel.MSD_6204:
                case ProductModel.MSD_6206:
                case ProductModel.MSD_6208:
                    return GetCommandLinkNameAndEventNoPairsMSD62Series();
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// MSD62系のコマンド名及びイベント番号の組を一覧で返します。
        /// </summary>
        /// <returns></returns>
        public static List<CommandLinkInfo> GetCommandLinkNameAndEventNoPairsMSD62Series()
        {
            var keyValuePairs = new List<CommandLinkInfo>();

            var numberPublisher = new IDNumberPublisher(0);

            // The order of these calls decides the order of the entries and the publisher values
            // they receive.
            AddToKeyValuePairsOfCommandPart(ref keyValuePairs, numberPublisher);
            AddToKeyValuePairsOfPowerOnOffPart(ref keyValuePairs, numberPublisher);
            AddToKeyValuePairsOfDisplayPowerOnOffPart(ref keyValuePairs, numberPublisher);
            AddToKeyValuePairsOfCrossPointPart(ref keyValuePairs, numberPublisher);

            return keyValuePairs;
        }

        private static void AddToKeyValuePairsOfCommandPart(
            ref List<CommandLinkInfo> keyValuePairs,
            IDNumberPublisher numberPublisher)
        {
            // The loop stops at the index of "D" in the array. If the array starts at "A", that
            // index is 3, so commandNumber runs 1..3 and produces A, B and C. If the array has no
            // "D", IndexOf returns -1 and no entries are added.
            var alhabetArray = StringHelper.GetAlphabetArray();
            for (var commandNumber = 1; commandNumber <= Array.IndexOf(alhabetArray, "D"); commandNumber++)
            {
                // commandNumber is 1-based, so the letter is read at commandNumber - 1. For
                // example, commandNumber 1 gives "COMMAND A-PLANE A" with tag "A,PLANE A".
                var commandName = "COMMAND " + alhabetArray[commandNumber - 1];
                var planeAName = commandName + "-PLANE A";
                var planeBName = commandName + "-PLANE B";

                var planeATag = string.Join(
                    ",",
                    alhabetArray[commandNumber - 1],
                    "PLANE A");
                var planeBTag = string.Join(
                    ",",
                    alhabetArray[commandNumber - 1],
                    "PLANE B");

                var planeAExecutionConditionTag = new ExecutionConditionTag(
                    ExecutionConditionType.Command,
                    planeATag);
                var planeBExecutionConditionTag = new ExecutionConditionTag(
                    ExecutionConditionType.Command,
                    planeBTag);

                // Plane A is added before plane B for each letter, so the entries alternate A, B
                // per command.
                AddToKeyValuePairs(
                    ref keyValuePairs,
                    planeAName,
                    numberPublisher,
                    planeAExecutionConditionTag);
                AddToKeyValuePairs(
                    ref keyValuePairs,
                    planeBName,
                    numberPublisher,
                    planeBExecutionConditionTag);
            }
        }

        private static void AddToKeyValuePairsOfPowerOnOffPart(
            ref List<CommandLinkInfo> keyValuePairs,
            IDNumberPublisher numberPublisher)
        {
            var powerOnName = "POWER ON";
            var powerOffName = "POWER OFF";

            // Plain power on and off carry no detail, so their Tag is null. Code that reads Tag
            // must allow for that.
            var powerOnExecutionConditionTag = new ExecutionConditionTag(ExecutionConditionType.PowerOn, null);
            var powerOffExecutionConditionTag = new ExecutionConditionTag(ExecutionConditionType.PowerOff, null);

            AddToKeyValuePairs(
                    ref keyValuePairs,
                    powerOnName,
                    numberPublisher,
                    powerOnExecutionConditionTag);
            AddToKeyValuePairs(
                    ref keyValuePairs,
                    powerOffName,
                    numberPublisher,
                    powerOffExecutionConditionTag);
        }

        /// <summary>
        /// Adds 16 entries for displays 1 to 8, an ON entry then an OFF entry for each. For
        /// example, display 3 gives "DISPLAY 3 POWER ON" with tag "3,ON".
        /// </summary>
        private static void AddToKeyValuePairsOfDisplayPowerOnOffPart(
            ref List<CommandLinkInfo> keyValuePairs,
            IDNumberPublisher numberPublisher)
        {

            var displayPowerOnName = "POWER ON";
            var displayPowerOffName = "POWER OFF";

            for (var displayNumber = 1; displayNumber <= 8; displayNumber++)
            {
                var display = "DISPLAY " + displayNumber.ToString();
                // These locals differ from displayPowerOnName and displayPowerOffName only by the
                // case of the first letter. They hold the full per-display name.
                var DisplayPowerOnName = display + " " + displayPowerOnName;
                var DisplayPowerOffName = display + " " + displayPowerOffName;

                // string.Join with mixed arguments formats the int with ToString, giving for
                // example "3,ON".
                var onTag = string.Join(",", displayNumber, "ON");
                var offTag = string.Join(",", displayNumber, "OFF");

                var onExecutionConditionTag = new ExecutionConditionTag(ExecutionConditionType.Display, onTag);
                var offExecutionConditionTag
                    = new ExecutionConditionTag(ExecutionConditionType.Display, offTag);

                AddToKeyValuePairs(
                    ref keyValuePairs,
                    DisplayPowerOnName,
                    numberPublisher,
                    onExecutionConditionTag);
                AddToKeyValuePairs(
                    ref keyValuePairs,
                    DisplayPowerOffName,
                    numberPublisher,
                    offExecutionConditionTag);
            }
        }

        /// <summary>
        /// Video and audio are interleaved per output: all video entries for OUT1, then all audio
        /// entries for OUT1, then OUT2. That makes 8 × (9 + 9) = 144 entries in total.
        /// </summary>
        private static void AddToKeyValuePairsOfCrossPointPart(
            ref List<CommandLinkInfo> keyValuePairs,
            IDNumberPublisher numberPublisher)
        {
            for (var outputNumber = 1; outputNumber <= 8; outputNumber++)
            {
                AddToKeyValuePairsOfVideoCrossPointPart(ref keyValuePairs, numberPublisher, outputNumber);
                AddToKeyValuePairsOfAudioCrossPointPart(ref keyValuePairs, numberPublisher, outputNumber);
            }
        }

        /// <summary>
        /// Adds nine entries for one output: inputs 1 to 8, then an OFF entry. The tag is
        /// "output,input", for example OUT2-IN5 gives "2,5".
        /// </summary>
        private static void AddToKeyValuePairsOfVideoCrossPointPart(
            ref List<CommandLinkInfo> keyValuePairs,
            IDNumberPublisher numberPublisher,
            int output)
        {
            string crosspointName;
            for (var inputNumber = 1; inputNumber <= 8; inputNumber++)
            {
                crosspointName = "VIDEO:OUT"
                                 + output.ToString() + "-IN"
                                 + inputNumber.ToString();
                var tag = string.Join(",", output, inputNumber);
                var executionConditionTag = new ExecutionConditionTag(ExecutionConditionType.Video, tag);
                AddToKeyValuePairs(
                        ref keyValuePairs,
                        crosspointName,
                        numberPublisher,
                        executionConditionTag);
            }

            crosspointName = "VIDEO:OUT" + output.ToString() + "-OFF";
            // Input 0 in the tag marks the OFF crosspoint, for example "2,0" for "VIDEO:OUT2-OFF".
            // It is the only value outside the 1 to 8 input range.
            var offTag = string.Join(",", output, 0);
            var offexecutionConditionTag = new ExecutionConditionTag(ExecutionConditionType.Video, offTag);

            AddToKeyValuePairs(
                    ref keyValuePairs,
                    crosspointName,
                    numberPublisher,
                    offexecutionConditionTag);

        }

        /// <summary>
        /// Same layout as the video builder, but with the "AUDIO:" prefix and
        /// ExecutionConditionType.Audio. Tags such as "2,5" repeat the video ones and are told
        /// apart only by Type.
        /// </summary>
        private static void AddToKeyValuePairsOfAudioCrossPointPart(
            ref List<CommandLinkInfo> keyValuePairs,
            IDNumberPublisher numberPublisher,
            int output)
        {
            string crosspointName;
            for (var inputNumber = 1; inputNumber <= 8; inputNumber++)
            {
                crosspointName = "AUDIO:OUT"
                                 + output.ToString() + "-IN"
                                 + inputNumber.ToString();

                var tag = string.Join(",", output, inputNumber);
                var executionConditionTag = new ExecutionConditionTag(ExecutionConditionType.Audio, tag);
                AddToKeyValuePairs(
                        ref keyValuePairs,
                        crosspointName,
                        numberPublisher,
                        executionConditionTag);
            }

            crosspointName = "AUDIO:OUT" + output.ToString() + "-OFF";
            var offTag = string.Join(",", output, 0);
            var offexecutionConditionTag = new ExecutionConditionTag(ExecutionConditionType.Audio, offTag);

            AddToKeyValuePairs(
                    ref keyValuePairs,
                    crosspointName,
                    numberPublisher,
                    offexecutionConditionTag);
        }

        /// <summary>
        /// Every entry passes through here, so this is the single place that calls Publish. Each
        /// added entry consumes exactly one published value.
        /// </summary>
        private static void AddToKeyValuePairs(
            ref List<CommandLinkInfo> keyValuePairs,
            string name,
            IDNumberPublisher numberPublisher,
            ExecutionConditionTag executionConditionTag)
        {
            keyValuePairs.Add(new CommandLinkInfo(name, numberPublisher.Publish(), executionConditionTag));
        }
    }
}
