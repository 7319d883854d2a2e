/*
 * Reads eight output image settings of one unit, from resolution through video sync mode, each
 * through its own query keyed by group and item for the stored product ID. GetStatusFromUnit
 * chains them, and each getter stays public so a single setting can be refreshed. The query
 * creator is built in the constructor from the series object.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesGetRemoteControlOutputImageClient
    {
        private string ProductID { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        public FDX2SeriesGetRemoteControlOutputImageClient(FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            ProductID = productID;
            // Built once here and reused by every getter, so no query creator is made per read.
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
        }

        /// <summary>
        /// Reads the output image settings in a fixed order and returns false at the first failed
        /// read, leaving the later settings unread.
        /// </summary>
        public bool GetStatusFromUnit()
        {
            if (!GetResolution())
                return false;

            if (!GetAspectRatio())
                return false;

            if (!GetImagePosition())
                return false;

            if (!GetVideoWallType())
                return false;

            // This BACKGROUND_COLOR belongs to OUTPUT_IMAGE; the multi-window client reads a
            // BACKGROUND_COLOR item under MULTI_WINDOW, which is a different key.
            if (!GetBackgroundColor())
                return false;

            // Example: if the background colour read fails, the test pattern and both video sync
            // settings are never read.
            if (!GetTestPattern())
                return false;

            if (!GetVideoSyncProcessing())
                return false;

            if (!GetVideoSyncMode())
                return false;

            // Reached only after all eight reads have returned true.
            return true;
        }

        public bool GetResolution()
        {
            return QueryCreator.GetQuery("OUTPUT_IMAGE,RESOLUTION")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetAspectRatio()
        {
            return QueryCreator.GetQuery("OUTPUT_IMAGE,ASPECT_RATIO")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetImagePosition()
        {
            return QueryCreator.GetQuery("OUTPUT_IMAGE,IMAGE_POSITION")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetVideoWallType()
        {
            return QueryCreator.GetQuery("OUTPUT_IMAGE,VIDEO_WALL_TYPE")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetBackgroundColor()
        {
            return QueryCreator.GetQuery("OUTPUT_IMAGE,BACKGROUND_COLOR")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetTestPattern()
        {
            return QueryCreator.GetQuery("OUTPUT_IMAGE,TEST_PATTERN")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetVideoSyncProcessing()
        {
            return QueryCreator.GetQuery("OUTPUT_IMAGE,VIDEO_SYNC_PROCESSING")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetVideoSyncMode()
        {
            return QueryCreator.GetQuery("OUTPUT_IMAGE,VIDEO_SYNC_MODE")
                               .UpdateValueAllFromUnit(ProductID);
        }
    }
}
