/*
 * Copies the output picture adjustment of one display unit from one numbered setting to another:
 * brightness, then contrast, then gamma, each through the inherited CopySetting with its own
 * setting key.
 */
using System;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesOutputPictureAdjustmentCopy : FDX2SeriesMenuSettingsCopy
    {
        public FDX2SeriesOutputPictureAdjustmentCopy(
              ProductModelSettingUpdaterCreator updaterCreator,
              ProductModelSettingQueryCreator queryCreator) : base(updaterCreator, queryCreator)
        {
        }

        public override Boolean Copy(MultiDisplayUnitID multiDisplayUnitID, Int32 sourceNumber, Int32 destinationNumber)
        {
            // The chain stops at the first copy that returns false and reports false. Nothing here
            // undoes earlier steps, so a failure on contrast leaves brightness already copied.
            if (!this.CopyOutputBrightness(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }

            if (!this.CopyOutputContrast(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }

            if (!this.CopyOutputGamma(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }

            return true;
        }

        #region プロパティメソッド
        public Boolean CopyOutputBrightness(MultiDisplayUnitID multiDisplayUnitID, Int32 sourceNumber, Int32 destinationNumber)
        {
            // Each public step can also be called alone; the key names the category and the item,
            // separated by a comma.
            return this.CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS");
        }

        public Boolean CopyOutputContrast(MultiDisplayUnitID multiDisplayUnitID, Int32 sourceNumber, Int32 destinationNumber)
        {
            return this.CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "PICTURE_ADJUSTMENT,OUTPUT_CONTRAST");
        }

        public Boolean CopyOutputGamma(MultiDisplayUnitID multiDisplayUnitID, Int32 sourceNumber, Int32 destinationNumber)
        {
            return this.CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "PICTURE_ADJUSTMENT,OUTPUT_GAMMA");
        }
        #endregion
    }
}
