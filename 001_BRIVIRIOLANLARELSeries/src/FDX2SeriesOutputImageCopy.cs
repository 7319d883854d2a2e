namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Copies one output's image settings (resolution, aspect, test pattern, background colour,
    /// video sync) to another output of the same unit.
    /// </summary>
    public class FDX2SeriesOutputImageCopy : FDX2SeriesMenuSettingsCopy
    {
        public FDX2SeriesOutputImageCopy(ProductModelSettingUpdaterCreator updaterCreator, ProductModelSettingQueryCreator queryCreator) : base(updaterCreator, queryCreator)
        {
        }

        /// <summary>
        /// Copies each setting in turn and stops at the first failure; the settings copied before
        /// it stay copied.
        /// </summary>
        public override bool Copy(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            if (!CopyResolution(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyAspectRatio(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyTestPattern(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyBackgroundColor(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyVideoSyncMode(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyVideoSyncProcessing(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            return true;
        }

        public bool CopyResolution(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "OUTPUT_IMAGE,RESOLUTION");
        }

        public bool CopyAspectRatio(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "OUTPUT_IMAGE,ASPECT_RATIO");
        }

        public bool CopyTestPattern(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "OUTPUT_IMAGE,TEST_PATTERN");
        }

        /// <summary>
        /// The background colour command carries the blank colour and the back colour, so the
        /// stored colour is sent as both, as the output image page does.
        /// </summary>
        public bool CopyBackgroundColor(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            var key = "OUTPUT_IMAGE,BACKGROUND_COLOR";
            var value = QueryCreator.GetQuery(key).GetValue(multiDisplayUnitID, sourceNumber, 0);
            return UpdaterCreator.GetUpdater(key).Update(multiDisplayUnitID.ProductID(), destinationNumber, value, value);
        }

        /// <summary>
        /// The video sync mode is set per board of four outputs, so it goes to the destination's
        /// board.
        /// </summary>
        public bool CopyVideoSyncMode(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, BoadMath.GetBoardNumber(destinationNumber), "OUTPUT_IMAGE,VIDEO_SYNC_MODE");
        }

        public bool CopyVideoSyncProcessing(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "OUTPUT_IMAGE,VIDEO_SYNC_PROCESSING");
        }
    }
}
