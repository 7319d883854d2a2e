/*
 * Reads the multi-window settings of one unit, but only when its firmware version is above 1.03.
 * The constructor takes the version from the first unit of the series object and keeps "1.00" when
 * there is none. GetStatusFromUnit checks that version before running ten queries in order. Each
 * getter runs one query keyed by group and item for the stored product ID and can be called alone,
 * but only GetStatusFromUnit applies the version check.
 */
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesGetRemoteControlMultiWindowClient
    {
        private string ProductID { get; set; }
        /// <summary>
        /// Kept when the series object has no units. Read as 1.00, it is not above 1.03, so
        /// GetStatusFromUnit then returns true without running any query.
        /// </summary>
        private string Version { get; set; } = "1.00";
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        /// <summary>
        /// The version is copied into a string at construction, so later changes to the series
        /// object's units do not reach this client.
        /// </summary>
        public FDX2SeriesGetRemoteControlMultiWindowClient(FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            ProductID = productID;
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);

            // First() throws on an empty sequence, so this count check must come before it.
            if (fDX2SeriesObject.ProductModelUnits.Count() < 1)
                return;

            // Only the first unit's version is taken, even when more units are present.
            Version = fDX2SeriesObject.ProductModelUnits.First().Version;
        }

        /// <summary>
        /// Reads the window settings in a fixed order and returns false at the first failed read,
        /// leaving the later settings unread. Firmware without windows reports success unread.
        /// </summary>
        public bool GetStatusFromUnit()
        {
            // This path returns true, so a caller cannot tell skipped window reads from successful
            // ones.
            if (!IsMultiViewBoardUsed())
                return true;

            if (!GetWindowPositionAndSize())
                return false;

            if (!GetWindowImagePositionAndSize())
                return false;

            if (!GetWindowBackgroundColor())
                return false;

            if (!GetWindowPriority())
                return false;

            if (!GetWindowVideoSwitchingEffect())
                return false;

            if (!GetWindowEnable())
                return false;

            if (!GetOverlayTextPosition())
                return false;

            if (!GetOverlayTextSize())
                return false;

            if (!GetBorderSize())
                return false;

            if (!GetBorderColor())
                return false;

            // True here means the firmware is above 1.03 and all ten reads returned true.
            return true;
        }

        public bool GetWindowPositionAndSize()
        {
            return QueryCreator.GetQuery("MULTI_WINDOW,WINDOW_SIZE")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetWindowImagePositionAndSize()
        {
            return QueryCreator.GetQuery("MULTI_WINDOW,IMAGE_SIZE")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetWindowBackgroundColor()
        {
            return QueryCreator.GetQuery("MULTI_WINDOW,BACKGROUND_COLOR")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetWindowPriority()
        {
            return QueryCreator.GetQuery("MULTI_WINDOW,WINDOW_PRIORITY")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetWindowVideoSwitchingEffect()
        {
            return QueryCreator.GetQuery("MULTI_WINDOW,VIDEO_SWITCHING_EFFECT")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetWindowEnable()
        {
            return QueryCreator.GetQuery("MULTI_WINDOW,WINDOW_ENABLE")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetOverlayTextPosition()
        {
            return QueryCreator.GetQuery("MULTI_WINDOW,OVERLAY_TEXT_POSITION")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetOverlayTextSize()
        {
            return QueryCreator.GetQuery("MULTI_WINDOW,OVERLAY_TEXT_SIZE")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetBorderSize()
        {
            return QueryCreator.GetQuery("MULTI_WINDOW,BORDER_SIZE")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetBorderColor()
        {
            return QueryCreator.GetQuery("MULTI_WINDOW,BORDER_COLOR")
                               .UpdateValueAllFromUnit(ProductID);
        }

        /// <summary>
        /// Windows exist only above version 1.03, as in FDX2SeriesLoadWindowPatternClient.
        /// </summary>
        private bool IsMultiViewBoardUsed()
            => VersionHelper.ConvertValue(Version) > 1.03;
    }
}
