namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Copies one crosspoint memory (user preset) to another slot of the same unit.
    /// </summary>
    public class FDX2SeriesCrossPointMemoryCopy : FDX2SeriesMenuSettingsCopy
    {
        public FDX2SeriesCrossPointMemoryCopy(ProductModelSettingUpdaterCreator updaterCreator, ProductModelSettingQueryCreator queryCreator) : base(updaterCreator, queryCreator)
        {
        }

        /// <summary>
        /// Copies each setting in turn and stops at the first failure; the settings copied before
        /// it stay copied.
        /// </summary>
        public override bool Copy(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            if (!CopyCrossPointMemory(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            return true;
        }

        public bool CopyCrossPointMemory(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "PRESET_MEMORY,EDIT_CROSS_POINT");
        }
    }
}
