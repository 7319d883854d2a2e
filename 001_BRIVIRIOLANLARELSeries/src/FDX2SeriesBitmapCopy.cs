/*
 * Copies the bitmap settings of one output to another output on the same unit. Each Copy method
 * passes CopySetting a menu key string. Copy runs the five keys in a fixed order: bitmap output,
 * background colour, position, aspect, then power-on bitmap. Each single-setting method is public,
 * so a caller can copy one setting alone.
 */
namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Copies one output's bitmap settings to another output of the same unit.
    /// </summary>
    public class FDX2SeriesBitmapCopy : FDX2SeriesMenuSettingsCopy
    {
        /// <summary>
        /// Both creators go to the base class, whose CopySetting uses them to read the source value
        /// and write it to the destination.
        /// </summary>
        public FDX2SeriesBitmapCopy(ProductModelSettingUpdaterCreator updaterCreator, ProductModelSettingQueryCreator queryCreator) : base(updaterCreator, queryCreator)
        {
        }

        /// <summary>
        /// Copies each setting in turn and stops at the first failure; the settings copied before
        /// it stay copied.
        /// </summary>
        public override bool Copy(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            if (!CopyBitmapOutput(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyBackgroundColor(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyBitmapPosition(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyBitmapAspect(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            // With CopyBitmapAspect failing, the power-on bitmap is never copied, but the output,
            // colour and position are already copied.
            if (!CopyStartupBitmap(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each of these returns CopySetting's result, so false means that one key was not copied.
        /// </summary>
        public bool CopyBitmapOutput(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "BITMAP,BITMAP_OUTPUT");
        }

        public bool CopyBackgroundColor(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "BITMAP,BACKGROUND_COLOR");
        }

        public bool CopyBitmapPosition(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "BITMAP,POSITION");
        }

        public bool CopyBitmapAspect(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "BITMAP,ASPECT");
        }

        public bool CopyStartupBitmap(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "BITMAP,POWER_ON_BITMAP");
        }
    }
}
