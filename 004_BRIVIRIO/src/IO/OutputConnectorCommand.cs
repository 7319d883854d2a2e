/*
 * Builds the query text and the set command for a numbered unit's output connector; Create reads
 * the connector value from the unit model by path.
 */
using BRIVIRIO.Product;

namespace BRIVIRIO.IO {
    public static class OutputConnectorCommand {
        public static string CreateGetCommand(ProductModel model) {
            return "@GVO";
        }

        public static string Create(string path, int number, ProductModelUnit unit) {
            int outputConnector = (int)unit.GetValue(path);
            return CreateSetCommand(number, outputConnector);
        }

        public static string CreateSetCommand(int number, int outputConnector) {
            // Example: number 2 with connector 1 joins to "@SVO,2,1".
            return string.Join(",", "@SVO", number, outputConnector);
        }
    }
}
