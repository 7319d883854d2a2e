/*
 * Refreshes the unit's video crosspoint, which gives the input routed to each output, by one query
 * keyed on the product ID given at construction.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesGetRemoteControlCrossPointClient
    {
        private string ProductID { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        public FDX2SeriesGetRemoteControlCrossPointClient(FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            ProductID = productID;
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
        }

        /// <summary>
        /// Reads the video crosspoint, the input routed to each output.
        /// </summary>
        public bool GetStatusFromUnit()
        {
            // The result is the result of the single query, so true means the whole crosspoint was
            // read.
            return GetVideoCrossPoint();
        }

        public bool GetVideoCrossPoint()
        {
            return QueryCreator.GetQuery("CROSS_POINT,VIDEO")
                               .UpdateValueAllFromUnit(ProductID);
        }
    }
}
