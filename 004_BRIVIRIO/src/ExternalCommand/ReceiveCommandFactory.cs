/*
 * Builds the default "ReplyCommand" store node with 32 children named "1" to "32", each holding
 * its own ReceiveCommand with null strings and a process of 0.
 */
namespace BRIVIRIO.ExternalCommand
{
    public class ReceiveCommandFactory
    {
        public static ReceiveCommand Create(ProductModel model, string command)
        {
            return null;
        }

        public static StoreNode CreateDefault(ProductModel model)
        {

            StoreNode root = new StoreNode("ReplyCommand");
            for (int commandNumber = 1; commandNumber <= 32; commandNumber++)
            {
                StoreNode node = new StoreNode(commandNumber.ToString(), new ReceiveCommand());

                root.Nodes.Add(node);
            }
            return root;
        }
    }
}
