/*
 * Holds the settings of one communication command: an output port collection, timeout, retry,
 * interval and retry-over values, the command text and size, a list of reply values, a display
 * flag and a delimiter. Every value is set through a constructor and is read-only afterwards.
 * Clone gives the copy its own OutputPortCollection but passes on the same Command string and the
 * same ReceiveCommand list, so that list is shared between original and copy.
 */
using System.Collections.Generic;

namespace BRIVIRIO.ExternalCommand
{
    public class ControlCommunicationCommand : ExternalCommand
    {
        /// <summary>
        /// Stored as given without a null check; Clone calls Clone on it, so it must be non-null
        /// for Clone to succeed.
        /// </summary>
        public OutputPortCollection OutputPort { get; private set; }
        public int Timeout { get; private set; }
        public int Retry { get; private set; }
        public int Interval { get; private set; }
        public int Retryover { get; private set; }
        public int CommandSize { get; private set; }
        public string Command { get; private set; }
        public List<int> ReceiveCommand { get; private set; }
        public int DisplayFlag { get; private set; }
        public int Delimiter { get; private set; }

        public ControlCommunicationCommand(OutputPortCollection bitPort, 
                                int timeout, 
                                int retry, 
                                int interval, 
                                int retryover,
                                int commandSize, 
                                string command,
                                List<int> receiveCommand,
                                int displayFlag,
                                int delimiter)
        {
            this.OutputPort = bitPort;
            this.Timeout = timeout;
            this.Retry = retry;
            this.Interval = interval;
            this.Retryover = retryover;
            this.CommandSize = commandSize;
            this.Command = command;
            this.ReceiveCommand = receiveCommand;
            this.DisplayFlag = displayFlag;
            this.Delimiter = delimiter;
        }
        public ControlCommunicationCommand(OutputPortCollection bitPort)
            : this(bitPort, default(int), default(int), default(int), default(int), default(int), null, null, default(int), default(int)) { }

        public void Clear()
        {

        }

        public ControlCommunicationCommand Clone()
        {
            return new ControlCommunicationCommand(this.OutputPort.Clone(),
                                                   this.Timeout,
                                                   this.Retry,
                                                   this.Interval,
                                                   this.Retryover,
                                                   this.CommandSize,
                                                   this.Command,
                                                   this.ReceiveCommand,
                                                   this.DisplayFlag,
                                                   this.Delimiter);
        }
    }
}
