/*
 * Reads a unit's LAN settings, the IP address, subnet mask and port number, each through one query
 * keyed by group and item for the stored product ID. GetStatusFromUnit runs all three reads.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesGetRemoteControlLANClient
    {
        private string ProductID { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        public FDX2SeriesGetRemoteControlLANClient(FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            ProductID = productID;
            // Built here from the series object and used for every query this client runs.
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
        }

        /// <summary>
        /// Reads the IP address, subnet mask and control port in that order and returns false at the
        /// first failed read.
        /// </summary>
        public bool GetStatusFromUnit()
        {
            if (!GetIPAddress())
                return false;

            if (!GetSubnetMask())
                return false;

            if (!GetPortNumber())
                return false;

            // A false return does not say which of the three reads failed; call the single getters
            // to find out.
            return true;
        }

        public bool GetIPAddress()
        {
            return QueryCreator.GetQuery("LAN,IP_ADDRESS")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetSubnetMask()
        {
            return QueryCreator.GetQuery("LAN,SUBNET_MASK")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetPortNumber()
        {
            return QueryCreator.GetQuery("LAN,PORT_NUMBER")
                               .UpdateValueAllFromUnit(ProductID);
        }
    }
}
