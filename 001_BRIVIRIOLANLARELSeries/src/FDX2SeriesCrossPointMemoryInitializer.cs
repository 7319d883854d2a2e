/*
 * Resets one numbered cross-point memory entry for a product by passing a fixed key string to the
 * base class's InitializeSetting. Initialize only forwards that call and returns its success flag.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesCrossPointMemoryInitializer : FDX2SeriesMenuSettingsInitializer
    {
        public FDX2SeriesCrossPointMemoryInitializer(ProductModelSettingUpdaterCreator updaterCreator) : base(updaterCreator) { }

        public override bool Initialize(string productID, int number)
        {
            // A false result stops here and goes back to the caller unchanged.
            if (!this.InitializeCrossPointMemory(productID, number))
            {
                return false;
            }
            return true;
        }

        public bool InitializeCrossPointMemory(string productID, int number)
        {
            return this.InitializeSetting(productID, number, "PRESET_MEMORY,EDIT_CROSS_POINT");
        }
    }
}
