/*
 * Holds one reply command definition, with a memo, a process value, the command text and its mask
 * data, all fixed at construction; the parameterless constructor leaves the strings null and the
 * process at 0.
 */
namespace BRIVIRIO.ExternalCommand
{
    public class ReceiveCommand
    {
        public string Memo { get; private set; }
        public int Process { get; private set; }
        public string Command { get; private set; }
        public string MaskData { get; private set; }
        public int CommandSize
        {
            get
            {
                // Counts the characters of the command text, so "ABC" gives 3 and null or empty
                // gives 0.
                if (string.IsNullOrEmpty(this.Command)) { return 0; }
                return this.Command.Length;
            }
        }

        public ReceiveCommand(string memo, int process, string command, string maskdata)
        {
            this.Memo = memo;
            this.Process = process;
            this.Command = command;
            this.MaskData = maskdata;
        }

        public ReceiveCommand() : this(null, default(int), null, null) { }
    }
}
