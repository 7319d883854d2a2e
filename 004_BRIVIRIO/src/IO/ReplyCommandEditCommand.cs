/*
 * Builds the @SRC set command and the @GRC get command for a ReceiveCommand through
 * BRIVIRIOCommandHelper, and rebuilds a ReceiveCommand from a five-field reply. Create reads the
 * ReceiveCommand stored at a path. CreateSetCommand flattens it into one comma-separated parameter
 * string with GetExternalCommandParateres and passes that after the number. ParseSetCommand and
 * Parse build the same object and differ only in return type.
 */
using BRIVIRIO.ExternalCommand;

namespace BRIVIRIO.IO
{
    /// <include file='../ApplicationFrameworkLibDocs.xml' path='//*[@name="ReplyCommandEditCommand"]'/> 
    public class ReplyCommandEditCommand
    {
        public static string SetCommandFormat => "@SRC";

        public static string GetCommandFormat => "@GRC";

        public static string Create(string path, int number, ProductModelUnit unit)
        {
            ReceiveCommand receiveCommand = (ReceiveCommand)unit.GetValue(path);
            return CreateSetCommand(number, receiveCommand);
        }

        public static string CreateSetCommand(int number, ReceiveCommand receiveCommand)
        {
            string externalCommandParateres = GetExternalCommandParateres(receiveCommand);
            // The whole process, command and mask text goes to CreateCommand as one argument after
            // the number.
            return BRIVIRIOCommandHelper.CreateCommand(SetCommandFormat, number, externalCommandParateres);
        }

        public static string CreateGetCommand(int number)
        {
            return BRIVIRIOCommandHelper.CreateCommand(GetCommandFormat, number);
        }

        private static string GetExternalCommandParateres(ReceiveCommand receiveCommand)
        {
            int process = receiveCommand.Process;
            // Command and MaskData are each joined with an empty separator, so each becomes one
            // run of text.
            string command = string.Join("", receiveCommand.Command);
            string maskData = string.Join("", receiveCommand.MaskData);
            // Fields go process, command, mask data: process 1, command AB and mask FF give
            // "1,AB,FF".
            return string.Join(",", process, command, maskData);
        }

        public static ReceiveCommand ParseSetCommand(string brivirioCommand)
        {
            // Five fields are requested from the reply. Here the command is at index 1 and the
            // process is at index 2, the reverse of the order GetExternalCommandParateres writes.
            // Index 3 supplies the name, which the set side does not send.
            string[] parameters = BRIVIRIOCommandResponseHelper.GetParameters(brivirioCommand, 5);

            BRIVIRIOCommandResponseHelper.IfCanGetValue(parameters[0]);
            string command = parameters[1];
            // Only the process field is converted to int. Command, name and mask data stay as
            // text.
            int process = BRIVIRIOCommandResponseHelper.IfCanGetValue(parameters[2]);
            string name = parameters[3];
            string maskData = parameters[4];
            ReceiveCommand communicationValue = new ReceiveCommand(command, process, name, maskData);
            return communicationValue;
        }

        /// <summary>
        /// Performs the same parsing as ParseSetCommand but returns the ReceiveCommand as object.
        /// </summary>
        public static object Parse(string brivirioCommand)
        {
            string[] parameters = BRIVIRIOCommandResponseHelper.GetParameters(brivirioCommand, 5);

            BRIVIRIOCommandResponseHelper.IfCanGetValue(parameters[0]);
            string command = parameters[1];
            int process = BRIVIRIOCommandResponseHelper.IfCanGetValue(parameters[2]);
            string name = parameters[3];
            string maskData = parameters[4];
            ReceiveCommand communicationValue = new ReceiveCommand(command, process, name, maskData);
            return communicationValue;
        }
    }
}
