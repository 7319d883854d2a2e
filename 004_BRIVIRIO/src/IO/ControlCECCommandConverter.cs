/*
 * Converts a CEC control external command to and from comma-separated parameters.
 * ToCommandParameters writes the fixed fields and then each output as an output and control
 * command pair; Parse reads fixed positions 0 to 4 and hands everything after them to
 * ParseCECOutputs, which rebuilds the pairs.
 */
using BRIVIRIO.ExternalCommand;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.IO {
    public static class ControlCECCommandConverter {
        public static string ToCommandParameters(ControlCEC externalCommand) {
            int delay = externalCommand.Delay;
            int portNumber = externalCommand.PortNumber;
            string memo = externalCommand.Memo;
            int processingNoReply = externalCommand.ProcessingNoReply;
            string cecOutputParameters = ToCECOutputsPatemeters(externalCommand.CECOutputs);

            // Field order: delay, port number, memo, no-reply processing, then the output pairs.
            string parameters = string.Join(",", delay, portNumber, memo, processingNoReply, cecOutputParameters);
            return parameters;
        }

        static string ToCECOutputsPatemeters(CECOutputCollection cecOutputs) {
            string parameters = string.Empty;

            foreach(CECOutput cecOutput in cecOutputs) {
                // A comma goes only between pairs, so an empty collection leaves the text empty.
                if(!string.IsNullOrEmpty(parameters)) {
                    parameters += ",";
                }
                // Example: outputs (1, 4) and (2, 5) build "1,4,2,5".
                parameters += cecOutput.Output.ToString() + "," + cecOutput.ControlCommand.ToString();
            }

            return parameters;
        }

        public static ControlCEC Parse(IEnumerable<string> parameters) {
            string[] commandParameters = parameters.ToArray();
            int delay = int.Parse(commandParameters[0]);
            int portNumber = int.Parse(commandParameters[1]);
            int processingNoReply = int.Parse(commandParameters[2]);
            string memo = commandParameters[3];
            int outputCount = int.Parse(commandParameters[4]);

            // Skip(5) leaves only the output pairs for the helper.
            CECOutputCollection cecOutputs = ParseCECOutputs(commandParameters.Skip(5));

            return new ControlCEC(processingNoReply, outputCount, cecOutputs);
        }

        private static CECOutputCollection ParseCECOutputs(IEnumerable<string> parameters) {
            List<CECOutput> cecOutputs = new List<CECOutput>();

            string[] commandParameters = parameters.ToArray();
            // Reads whole pairs only; with 5 entries the loop runs for pairs 0 and 1 and the fifth
            // value is dropped.
            for(int i = 0; i <= (commandParameters.Length / 2) - 1; i++) {
                int cecOutput = int.Parse(commandParameters[i * 2]);
                int controlCommand = int.Parse(commandParameters[i * 2 + 1]);

                CECOutput tallyPin = new CECOutput(cecOutput, controlCommand);
                cecOutputs.Add(tallyPin);
            }
            return new CECOutputCollection(cecOutputs);
        }
    }
}
