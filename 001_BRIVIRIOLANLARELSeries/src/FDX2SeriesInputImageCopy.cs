/*
 * Copies the input aspect setting from one input number to another on a display unit. It passes
 * the setting key to the base class's CopySetting, and Copy reports false as soon as that step
 * fails.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesInputImageCopy : FDX2SeriesMenuSettingsCopy
    {
        public FDX2SeriesInputImageCopy(ProductModelSettingUpdaterCreator updaterCreator, ProductModelSettingQueryCreator queryCreator) : base(updaterCreator, queryCreator)
        {
        }

        public override bool Copy(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            if (this.CopyInputAspect(multiDisplayUnitID, sourceNumber, destinationNumber) == false)
                return false;

            return true;
        }

        public bool CopyInputAspect(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            // The key names the INPUT_ASPECT item of the INPUT_IMAGE group, which is the same key
            // both input image panels query.
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "INPUT_IMAGE,INPUT_ASPECT");
        }

    }//class
}
