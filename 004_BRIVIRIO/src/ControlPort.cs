/*
 * Holds a control port number and an EightConnection flag; its Empty property builds a new default
 * with port 1100 and the flag set on each read.
 */
namespace BRIVIRIO
{
    public class ControlPort
    {
        public int PortNumber { get; private set; }

        public bool EightConnection { get; private set; }

        public ControlPort(int portNumber, bool eigntConnection)
        {
            this.PortNumber = portNumber;
            this.EightConnection = eigntConnection;
        }

        public static ControlPort Empty
        {
            get
            {
                return new ControlPort(1100, true);
            }
        }
    }
}
