/*
 * Reads the input timing of one unit, start position and active area, each through its own query
 * keyed by group and item. GetStatusFromUnit chains the two reads, and each can also be called
 * alone.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesGetRemoteControlInputTimingClient
    {
        private string ProductID { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        public FDX2SeriesGetRemoteControlInputTimingClient(FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            ProductID = productID;
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
        }

        /// <summary>
        /// Reads the start position, then the active size; a failed read of the first leaves the
        /// second unread.
        /// </summary>
        public bool GetStatusFromUnit()
        {
            if (!GetStartPosition())
                return false;

            if (!GetActive())
                return false;

            // Both failures return the same false, so a caller cannot tell from the result which
            // read failed.
            return true;
        }

        public bool GetStartPosition()
        {
            return QueryCreator.GetQuery("INPUT_TIMING,START_POSITION")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetActive()
        {
            return QueryCreator.GetQuery("INPUT_TIMING,ACTIVE")
                               .UpdateValueAllFromUnit(ProductID);
        }
    }
}
