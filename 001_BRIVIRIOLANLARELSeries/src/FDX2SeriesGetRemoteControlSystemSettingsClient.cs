/*
 * Reads the button lock and its target from one unit, each through one query keyed by
 * SYSTEM_SETTINGS and the item name for the stored product ID.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesGetRemoteControlSystemSettingsClient
    {
        private string ProductID { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        public FDX2SeriesGetRemoteControlSystemSettingsClient(FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            ProductID = productID;
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
        }

        /// <summary>
        /// Reads the button lock, then the button lock target.
        /// </summary>
        public bool GetStatusFromUnit()
        {
            if (!GetButtonLock())
                return false;

            // Runs only when the lock read succeeded; if that read fails, the target is left
            // unread.
            if (!GetButtonLockTarget())
                return false;

            // True only when both reads returned true.
            return true;
        }

        public bool GetButtonLock()
        {
            return QueryCreator.GetQuery("SYSTEM_SETTINGS,BUTTON_LOCK")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetButtonLockTarget()
        {
            return QueryCreator.GetQuery("SYSTEM_SETTINGS,BUTTON_LOCK_TARGET")
                               .UpdateValueAllFromUnit(ProductID);
        }
    }
}
