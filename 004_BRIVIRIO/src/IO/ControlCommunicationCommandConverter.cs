/*
 * Converts a communication control external command to and from comma-separated parameters. The
 * display flag chooses the layout: with 0 the text ends with a delimiter value, with 1 or 2 it
 * ends with the list of receive command values. ToCommandParameters and Parse both switch on the
 * flag the same way and throw ArgumentException for any other flag. Parse also builds the output
 * port collection from the product model and the port number read from position 2.
 */
using BRIVIRIO.ExternalCommand;
using BRIVIRIO.Product;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.IO {
    public static class ControlCommunicationCommandConverter {
        /// <summary>
        /// Flag 0 selects the delimiter layout, flags 1 and 2 the receive data layout; any other
        /// value falls out of the switch and throws.
        /// </summary>
        public static string ToCommandParameters(ControlCommunicationCommand externalCommand) {
            int displayFlag = externalCommand.DisplayFlag;
            switch(displayFlag) {
            case 0:
                return ToCommandParametersInNotDisplayReceiveData(externalCommand);
            case 1:
            case 2:
                return ToCommandParametersInDisplayReceiveData(externalCommand);
            }
            throw new ArgumentException();
        }

        static string ToCommandParametersInDisplayReceiveData(ControlCommunicationCommand externalCommand) {
            int delay = externalCommand.Delay;
            int portNumber = externalCommand.PortNumber;
            string memo = externalCommand.Memo;
            int commandSize = externalCommand.CommandSize;
            string command = externalCommand.Command;
            int timeout = externalCommand.Timeout;
            int retry = externalCommand.Retry;
            int interval = externalCommand.Interval;
            int retryover = externalCommand.Retryover;
            int displayFlag = externalCommand.DisplayFlag;
            // The receive command values are joined with commas, so they become separate trailing
            // fields.
            string receiveCommand = string.Join(",", externalCommand.ReceiveCommand);

            // Ten fixed fields in this order, then the receive command values; an empty list
            // leaves a trailing comma.
            string parameters = string.Join(",",
                delay, portNumber, memo, commandSize, command,
                timeout, retry, interval, retryover, displayFlag, receiveCommand);
            return parameters;
        }

        static string ToCommandParametersInNotDisplayReceiveData(ControlCommunicationCommand externalCommand) {
            int delay = externalCommand.Delay;
            int portNumber = externalCommand.PortNumber;
            string memo = externalCommand.Memo;
            int commandSize = externalCommand.CommandSize;
            string command = externalCommand.Command;
            int timeout = externalCommand.Timeout;
            int retry = externalCommand.Retry;
            int interval = externalCommand.Interval;
            int retryover = externalCommand.Retryover;
            int displayFlag = externalCommand.DisplayFlag;
            int delimiter = externalCommand.Delimiter;

            // Same ten fixed fields as the receive data layout, then a single delimiter value.
            string parameters = string.Join(",",
                delay, portNumber, memo, commandSize, command,
                timeout, retry, interval, retryover, displayFlag, delimiter);
            return parameters;
        }

        /// <summary>
        /// Positions 0 to 10 are fixed; what follows depends on the display flag at position 10.
        /// </summary>
        public static ControlCommunicationCommand Parse(ProductModel productModel, IEnumerable<string> parameters) {
            string[] commandParameters = parameters.ToArray();
            int delay = int.Parse(commandParameters[0]);
            int portNumber = int.Parse(commandParameters[1]);
            int outputPort = int.Parse(commandParameters[2]);
            string memo = commandParameters[3];
            int commandSize = int.Parse(commandParameters[4]);
            string command = commandParameters[5];
            int timeout = int.Parse(commandParameters[6]);
            int retry = int.Parse(commandParameters[7]);
            int interval = int.Parse(commandParameters[8]);
            int retryover = int.Parse(commandParameters[9]);
            int displayFlag = int.Parse(commandParameters[10]);
            List<int> receiveCommand = new List<int>();
            int delimiter = 0;

            // The port number from position 2 is turned into an output port collection for this
            // product.
            OutputPortCollection outputPorts = OutputPortCollection.Create(productModel, outputPort);
            switch(displayFlag) {
            case 0: // About not display of received data
                // With flag 0 exactly one more field is read, at position 11.
                delimiter = int.Parse(commandParameters[11]);
                break;
            case 1:
            case 2:
                // With flags 1 and 2 every field from position 11 onward must parse as an int, or
                // int.Parse throws FormatException.
                receiveCommand = commandParameters.Skip(11).Select(s => int.Parse(s)).ToList();
                break;
            default:
                // Any other flag is rejected here, before the command is built.
                throw new ArgumentException();
            }

            return new ControlCommunicationCommand(outputPorts, timeout, retry,
                interval, retryover, commandSize, command, receiveCommand,
                displayFlag, delimiter);
        }
    }
}
