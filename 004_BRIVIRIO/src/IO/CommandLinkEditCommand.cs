/*
 * Builds and parses the set command for a command link, which pairs one triggering event number
 * with a list of target command numbers. Create reads the link from the unit model by path;
 * CreateSetCommand places the event number and target numbers after the unit number.
 * ParseSetCommand reads the received parameters back and looks up the link's name and execution
 * condition from the product's known name and event pairs.
 */
using System.Collections.Generic;
using System.Linq;
using BRIVIRIO.Product;

namespace BRIVIRIO.IO {
    public class CommandLinkEditCommand {
        public static string SetCommandFormat {
            get {
                return "@SCC";
            }
        }

        public static string GetCommandFormat {
            get {
                return "@GCC";
            }
        }

        public static string Create(string path, int number, ProductModelUnit unit) {
            CommandLink commandLink = (CommandLink)unit.GetValue(path);
            return CreateSetCommand(number, commandLink);
        }

        public static string CreateSetCommand(int number, CommandLink commandLink) {
            string commandParameters = GetCommandLinkParateres(commandLink);

            // Example: number 4, event 2 and targets 5 and 7 build "@SCC,4,2,5,7".
            string command = BRIVIRIOCommandHelper.CreateCommand(SetCommandFormat, number, commandParameters);
            return command;
        }

        public static string CreateGetCommand(int number) {
            string command = BRIVIRIOCommandHelper.CreateCommand(GetCommandFormat, number);
            return command;
        }

        static string GetCommandLinkParateres(CommandLink commandLink) {
            int executingConditionEventNo = commandLink.EventNo;
            List<int> targetCommandNumbers = commandLink.LinkTargets.Select(s => s.CommmandNo).ToList();
            // Event number first, then each target's command number in list order; with no targets
            // this gives "2," ending in a comma.
            string commandLinkParameters = executingConditionEventNo.ToString() + "," + string.Join(",", targetCommandNumbers);
            return commandLinkParameters;
        }

        public static CommandLink ParseSetCommand(ProductModel productModel, string brivirioCommand) {
            // No count rule is passed, so every slot after the first is read as a target.
            string[] receiveParameters = BRIVIRIOCommandResponseHelper.GetParameters(brivirioCommand);
            // The first parameter is the triggering event number.
            int executinConditionEvent = int.Parse(receiveParameters[0]);
            LinkTargetCommandGroup linkTargets = new LinkTargetCommandGroup(receiveParameters.Skip(1).Select(s => new LinkTargetCommand(int.Parse(s))).ToList());
            // First throws InvalidOperationException when the product has no pair with this event
            // number.
            var commandLinkInfo = CommandLinkPairs.GetCommandLinkNameAndEventNoPairs(productModel).First(s => s.EventNo == executinConditionEvent);

            CommandLink commandLink = new CommandLink(commandLinkInfo.Name, commandLinkInfo.EventNo,
                commandLinkInfo.ExecutionConditionTag,
                linkTargets);

            return commandLink;
        }

        public static object Parse(ProductModel productModel, string brivirioCommand) {
            return ParseSetCommand(productModel, brivirioCommand);
        }
    }
}
