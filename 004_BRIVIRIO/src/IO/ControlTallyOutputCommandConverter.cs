/*
 * Converts a tally output external command to and from comma-separated parameters.
 * ToCommandParameters writes the fixed fields and then each pin as a triple of pin number, pin
 * control and pulse width; Parse reads positions 0 to 3 and ParseTallyPinCollection rebuilds the
 * triples from the rest.
 */
using BRIVIRIO.ExternalCommand;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.IO {
    public static class ControlTallyOutputCommandConverter {
        public static string ToCommandParameters(ControlTallyOutput externalCommand) {
            int delay = externalCommand.Delay;
            int portNumber = externalCommand.PortNumber;
            string memo = externalCommand.Memo;
            string tallyPinParameters = ToTallyPinsPatemeters(externalCommand.TallyPins);

            // Field order: delay, port number, memo, then the pin triples.
            string parameters = string.Join(",", delay, portNumber, memo, tallyPinParameters);
            return parameters;
        }

        static string ToTallyPinsPatemeters(TallyPinCollection tallyPins) {
            string parameters = string.Empty;

            foreach(TallyPin tallyPin in tallyPins) {
                // A comma goes only between triples, so an empty pin collection leaves the text
                // empty.
                if(!string.IsNullOrEmpty(parameters)) {
                    parameters += ",";
                }
                // Example: pin 3 with control 1 and width 100 builds "3,1,100".
                parameters += tallyPin.PinNo.ToString() + "," + tallyPin.PinControl.ToString() + "," + tallyPin.PalseWidth.ToString();
            }

            return parameters;
        }

        public static ControlTallyOutput Parse(IEnumerable<string> parameters) {
            string[] commandParameters = parameters.ToArray();
            int delay = int.Parse(commandParameters[0]);
            int portNumber = int.Parse(commandParameters[1]);
            int pinTotalNumber = int.Parse(commandParameters[2]);
            string memo = commandParameters[3];

            // Skip(4) leaves only the pin triples for the helper.
            TallyPinCollection TallyPinCollection = ParseTallyPinCollection(commandParameters.Skip(4));

            // The memo, port number, pin total and pins are passed to the new command.
            return new ControlTallyOutput(memo, portNumber, pinTotalNumber, TallyPinCollection);
        }

        private static TallyPinCollection ParseTallyPinCollection(IEnumerable<string> parameters) {
            List<TallyPin> tallyPins = new List<TallyPin>();

            string[] commandParameters = parameters.ToArray();
            // Reads whole triples only; with 7 entries the loop runs for triples 0 and 1 and the
            // seventh value is dropped.
            for(int i = 0; i <= (commandParameters.Length / 3) - 1; i++) {
                int pinNo = int.Parse(commandParameters[i * 3]);
                int pinControl = int.Parse(commandParameters[i * 3 + 1]);
                int palseWidth = int.Parse(commandParameters[i * 3 + 2]);

                TallyPin tallyPin = new TallyPin(pinNo, pinControl, palseWidth);
                tallyPins.Add(tallyPin);
            }
            return new TallyPinCollection(tallyPins);
        }
    }
}
