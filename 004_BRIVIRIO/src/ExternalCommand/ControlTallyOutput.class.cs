/*
 * An external command of tally type carrying a memo, a delay, a port number and a tally pin
 * collection. Clone copies the memo, delay and port number and takes the pins from
 * TallyPinCollection.Clone.
 */
namespace BRIVIRIO.ExternalCommand
{
    public class ControlTallyOutput : ExternalCommand
    {
        public TallyPinCollection TallyPins { get; private set; }

        public ControlTallyOutput(string memo, int delay, int portNumber, TallyPinCollection tallyPins)
        {
            this.Type = ExternalCommandType.Tally;
            this.Memo = memo;
            this.Delay = delay;
            this.PortNumber = portNumber;
            this.TallyPins = tallyPins;
        }

        public ControlTallyOutput Clone()
        {
            TallyPinCollection pins = this.TallyPins.Clone();
            return new ControlTallyOutput(this.Memo, this.Delay, this.PortNumber, pins);
        }
    }
}
