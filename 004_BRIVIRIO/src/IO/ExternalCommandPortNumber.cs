/*
 * Maps a port number to the kind of external command it carries, using the CEC and tally port
 * numbers the product model reports.
 */
using BRIVIRIO.ExternalCommand;
using BRIVIRIO.Product;


namespace BRIVIRIO.IO {
    public static class ExternalCommandPortNumber {
        public static ExternalCommandType GetType(ProductModel productModel, int portNumber) {
            int cecPortNumber = productModel.GetCECPortNumber();
            int tallyPortNumber = productModel.GetTallyPortNumber();

            // CEC is checked first, so if both ports were equal CEC would win.
            if(cecPortNumber == portNumber) {
                return ExternalCommandType.CEC;
            }
            else if(tallyPortNumber == portNumber) {
                return ExternalCommandType.Tally;
            }

            // Every port that is neither the CEC port nor the tally port is treated as a
            // communication port.
            return ExternalCommandType.ControlCommunicationCommand;
        }
    }
}
