/*
 * Resets an input-timing entry to its initial values by applying the initial setting for each of
 * its two keys through the base class.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesInputTimingInitializer : FDX2SeriesMenuSettingsInitializer
    {
        public FDX2SeriesInputTimingInitializer(ProductModelSettingUpdaterCreator updaterCreator)
            : base(updaterCreator)
        {
        }

        public override bool Initialize(string productID, int number)
        {
            // Start position is reset before active, and a failure stops the sequence, so active
            // is then left unreset and false is returned.
            if (!InitializeStartPosition(productID, number)) return false;
            if (!InitializeActive(productID, number)) return false;
            return true;
        }

        public bool InitializeStartPosition(string productID, int number)
        {
            return InitializeSetting(productID, number, "INPUT_TIMING,START_POSITION");
        }

        public bool InitializeActive(string productID, int number)
        {
            return InitializeSetting(productID, number, "INPUT_TIMING,ACTIVE");
        }
    }
}
