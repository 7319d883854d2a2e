/*
 * Pulls five bitmap settings from the unit named by ProductID. Each one comes from a query that
 * the creator looks up by a "BITMAP,<setting>" key and refreshes with UpdateValueAllFromUnit.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesGetRemoteControlBitmapClient
    {
        private string ProductID { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        /// <summary>
        /// Unlike the audio-board client, this one has no version check, so every bitmap query is
        /// sent whenever its getter runs.
        /// </summary>
        public FDX2SeriesGetRemoteControlBitmapClient(FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            ProductID = productID;
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
        }

        public bool GetStatusFromUnit()
        {
            // Runs the fetches in a fixed order and returns false at the first failure, leaving
            // the later settings unrequested. True means all five succeeded.
            if (!GetBitmapOutput())
                return false;

            if (!GetBackgroundColor())
                return false;

            if (!GetBitmapAspect())
                return false;

            if (!GetBitmapPosition())
                return false;

            if (!GetStartupBitmap())
                return false;

            return true;
        }

        public bool GetBitmapOutput()
        {
            // The key is a group and a setting separated by a comma, the same pattern every getter
            // here uses.
            return QueryCreator.GetQuery("BITMAP,BITMAP_OUTPUT")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetBackgroundColor()
        {
            return QueryCreator.GetQuery("BITMAP,BACKGROUND_COLOR")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetBitmapAspect()
        {
            return QueryCreator.GetQuery("BITMAP,ASPECT")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetBitmapPosition()
        {
            return QueryCreator.GetQuery("BITMAP,POSITION")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetStartupBitmap()
        {
            // The method is named for the startup bitmap, but the key it queries is
            // POWER_ON_BITMAP.
            return QueryCreator.GetQuery("BITMAP,POWER_ON_BITMAP")
                               .UpdateValueAllFromUnit(ProductID);
        }
    }
}
