/*
 * Decides whether a port number is allowed for a given product model. The public method switches
 * on the model. Only the MSD-62 and LANLAREL-01 cases return an answer, and both share one private
 * rule. Every other listed case, and any value not listed, throws instead of returning false. The
 * shared rule accepts two fixed ports and one closed range.
 */
using System;

namespace BRIVIRIO.IO
{
    public static class BRIVIRIOPortNumber
    {
        /// <summary>
        /// Only the MSD-62 and LANLAREL-01 series return a result. Every other model throws
        /// NotImplementedException, so callers must catch it or limit the models they pass.
        /// </summary>
        public static bool ValidateValidPortNumber(ProductModel model,int portNumber)
        {
            // The model is checked before the port, so an unsupported model throws even when the
            // port would pass the shared rule.
            switch (model)
            {
                case ProductModel.MSD_EX32:
                    throw new NotImplementedException();
                case ProductModel.MSD_701UHD:
                case ProductModel.MSD_702UHD:
                case ProductModel.MSD_801UHD:
                case ProductModel.MSD_802UHD:
                    throw new NotImplementedException();
                case ProductModel.MSD_6203:
                case ProductModel.MSD_6204:
                case ProductModel.MSD_6206:
                case ProductModel.MSD_6208:
                    return ValidateValidPortNumberInMSD62Series(portNumber);
                case ProductModel.FDX_12UHD:
                case ProductModel.FDX_32UHD:
                    throw new NotImplementedException();
                case ProductModel.FDX_16:
                case ProductModel.FDX_32:
                case ProductModel.FDX_64:
                    throw new NotImplementedException();
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    // The LANLAREL-01 series uses the same port rule as the MSD-62 series.
                    return ValidateValidPortNumberInMSD62Series(portNumber);
                case ProductModel.MSD_402:
                    throw new NotImplementedException();
                case ProductModel.MSD_804FD:
                    throw new NotImplementedException();
                case ProductModel.MSD_5401:
                case ProductModel.MSD_5402:
                case ProductModel.MSD_5403:
                case ProductModel.MSD_5404:
                    throw new NotImplementedException();
                case ProductModel.MSD_7201:
                case ProductModel.MSD_7202:
                case ProductModel.MSD_7203:
                case ProductModel.MSD_7204:
                    throw new NotImplementedException();
                case ProductModel.IMP_400UHD:
                    throw new NotImplementedException();
                case ProductModel.ICP_9401:
                    throw new NotImplementedException();
                case ProductModel.OBLANOR_CTB:
                    throw new NotImplementedException();
                // The default arm also catches enum values that have no case above, such as an
                // integer cast to ProductModel, so the method never quietly returns false for an
                // unknown model.
                default:
                    throw new NotImplementedException();
            }
        }


        /// <summary>
        /// Accepts exactly ports 23 and 1100 plus the range 6000 to 6999. For example, 23 and 6500
        /// give true, while 22, 1101, 5999 and 7000 give false.
        /// </summary>
        private static bool ValidateValidPortNumberInMSD62Series(int portNumber)
        {
            switch (portNumber)
            {
                case 23:
                case 1100:
                    return true;
                default:
                    // Both bounds are inclusive, so 6000 and 6999 pass. Zero and negative numbers
                    // fall through to this test and fail it.
                    return 6000 <= portNumber && portNumber <= 6999;
            }
        }
    }
}
