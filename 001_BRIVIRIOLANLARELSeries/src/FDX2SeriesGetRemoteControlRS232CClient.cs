/*
 * Reads the serial port parameters of one unit through a single query; GetStatusFromUnit only
 * forwards to GetParameters.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesGetRemoteControlRS232CClient
    {
        private string ProductID { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        public FDX2SeriesGetRemoteControlRS232CClient(FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            ProductID = productID;
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
        }

        /// <summary>
        /// Reads the serial port parameters.
        /// </summary>
        public bool GetStatusFromUnit()
        {
            return GetParameters();
        }

        public bool GetParameters()
        {
            // The group is COM_PORT rather than the RS232C in the class name; the key string alone
            // picks the setting.
            return QueryCreator.GetQuery("COM_PORT,PARAMETERS")
                               .UpdateValueAllFromUnit(ProductID);
        }
    }
}
