/*
 * Reads the input aspect setting from one unit; GetStatusFromUnit only forwards to GetInputAspect,
 * so both return the result of the same query.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesGetRemoteControlInputImageClient
    {
        private string ProductID { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        public FDX2SeriesGetRemoteControlInputImageClient(FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            ProductID = productID;
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
        }

        /// <summary>
        /// Reads the input aspect of every channel.
        /// </summary>
        public bool GetStatusFromUnit()
        {
            return GetInputAspect();
        }

        public bool GetInputAspect()
        {
            // The key is the group and the item joined by a comma, and nothing is cached here, so
            // each call runs UpdateValueAllFromUnit again.
            return QueryCreator.GetQuery("INPUT_IMAGE,INPUT_ASPECT")
                               .UpdateValueAllFromUnit(ProductID);
        }
    }
}
