/*
 * Builds the set command for an external command and parses a received one into the right type.
 * CreateSendCommand dispatches on the command's runtime type to the matching converter and
 * prefixes the result with the command name and number. Parse reads a port number, asks
 * ExternalCommandPortNumber which kind of command that port belongs to, and hands all parameters
 * to that kind's converter.
 */
using System;
using BRIVIRIO.ExternalCommand;
using BRIVIRIO.Product;

namespace BRIVIRIO.IO {
    public class ExternalCommandEditCommand {
        public static string Create(string path, int number, ProductModelUnit unit) {
            // The value stored at path must be an ExternalCommand or the cast throws.
            ExternalCommand.ExternalCommand value = (ExternalCommand.ExternalCommand)unit.GetValue(path);
            return CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(int number, ExternalCommand.ExternalCommand value) {
            string parameters = GetExternalCommandParateres(value);
            // Example: number 3 with parameters "0,1,memo" builds "@SED,3,0,1,memo".
            string command = string.Join(",", "@SED", number, parameters);
            return command;
        }

        public static string CreateGetCommand(ProductModel model) {
            return "@GED";
        }

        public static object Parse(ProductModel productModel, string brivirioCommand) {
            // No count rule is passed, so the count is not checked here.
            string[] receiveParameters = BRIVIRIOCommandResponseHelper.GetParameters(brivirioCommand);

            // The fourth parameter decides the type; a non-integer there throws ArgumentException.
            int portNumber = BRIVIRIOCommandResponseHelper.IfCanGetValue(receiveParameters[3]);

            ExternalCommandType externalCommandType = ExternalCommandPortNumber.GetType(productModel, portNumber);
            switch(externalCommandType) {
            case ExternalCommandType.ControlCommunicationCommand:
                return ControlCommunicationCommandConverter.Parse(productModel, receiveParameters);
            case ExternalCommandType.Tally:
                return ControlTallyOutputCommandConverter.Parse(receiveParameters);
            case ExternalCommandType.CEC:
            // Any type other than communication or tally, CEC included, is parsed as a CEC
            // command.
            default:
                return ControlCECCommandConverter.Parse(receiveParameters);
            }
        }

        static string GetExternalCommandParateres(ExternalCommand.ExternalCommand externalCommand) {
            // A null value or any other type reaches the throw below as an ArgumentException.
            if(externalCommand is ControlCommunicationCommand) {
                return GetControlCommunicationCommandParateres((ControlCommunicationCommand)externalCommand);
            }
            else if(externalCommand is ControlCEC) {
                return GetControlCECCommandParateres((ControlCEC)externalCommand);
            }
            else if(externalCommand is ControlTallyOutput) {
                return GetControlTallyOutputCommandParateres((ControlTallyOutput)externalCommand);
            }
            throw new ArgumentException();
        }

        static string GetControlCommunicationCommandParateres(ControlCommunicationCommand externalCommand) {
            string parameters = ControlCommunicationCommandConverter.ToCommandParameters(externalCommand);
            return parameters;
        }

        static string GetControlCECCommandParateres(ControlCEC externalCommand) {
            string parameters = ControlCECCommandConverter.ToCommandParameters(externalCommand);
            return parameters;
        }

        static string GetControlTallyOutputCommandParateres(ControlTallyOutput externalCommand) {
            string parameters = ControlTallyOutputCommandConverter.ToCommandParameters(externalCommand);
            return parameters;
        }
    }
}
