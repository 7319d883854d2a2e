namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Copies one input's start position and active area to another input of the same unit.
    /// </summary>
    public class FDX2SeriesInputTimingCopy : FDX2SeriesMenuSettingsCopy
    {
        public FDX2SeriesInputTimingCopy(ProductModelSettingUpdaterCreator updaterCreator, ProductModelSettingQueryCreator queryCreator) : base(updaterCreator, queryCreator)
        {
        }

        /// <summary>
        /// Copies each setting in turn and stops at the first failure; the settings copied before
        /// it stay copied.
        /// </summary>
        public override bool Copy(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            if (!CopyStartPosition(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyActive(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            return true;
        }

        public bool CopyStartPosition(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "INPUT_TIMING,START_POSITION");
        }

        public bool CopyActive(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "INPUT_TIMING,ACTIVE");
        }
    }
}
