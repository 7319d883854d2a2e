/*
 * Copies the five input picture adjustments from one input number to another on a given unit. Copy
 * calls one public method per setting. Each of those methods passes its PICTURE_ADJUSTMENT key,
 * the unit ID and the two numbers to the inherited CopySetting. The base class receives both
 * creators from the constructor.
 */
namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Copies one input's picture adjustment (brightness, sharpness, hue, saturation, contrast) to
    /// another input of the same unit.
    /// </summary>
    public class FDX2SeriesInputPictureAdjustmentCopy : FDX2SeriesMenuSettingsCopy
    {
        /// <summary>
        /// Both creators go straight to the base class; this class keeps no fields of its own.
        /// </summary>
        public FDX2SeriesInputPictureAdjustmentCopy(ProductModelSettingUpdaterCreator updaterCreator, ProductModelSettingQueryCreator queryCreator) : base(updaterCreator, queryCreator)
        {
        }

        /// <summary>
        /// Copies each setting in turn and stops at the first failure; the settings copied before
        /// it stay copied.
        /// </summary>
        public override bool Copy(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            // The copy order here (brightness, sharpness, hue, saturation, contrast) differs from
            // the list panel's column order and from the read order in the picture adjustment
            // client.
            if (!CopyInputBrightness(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyInputSharpness(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            // Example: if the hue copy fails, brightness and sharpness have already been copied,
            // and saturation and contrast are never attempted.
            if (!CopyInputHue(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyInputSaturation(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyInputContrast(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            return true;
        }

        public bool CopyInputBrightness(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            // Each copy method is public, so one setting can be copied without the others; the
            // source and destination numbers are passed on as given.
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "PICTURE_ADJUSTMENT,INPUT_BRIGHTNESS");
        }

        public bool CopyInputSharpness(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "PICTURE_ADJUSTMENT,INPUT_SHARPNESS");
        }

        public bool CopyInputHue(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "PICTURE_ADJUSTMENT,INPUT_HUE");
        }

        public bool CopyInputSaturation(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "PICTURE_ADJUSTMENT,INPUT_SATURATION");
        }

        public bool CopyInputContrast(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "PICTURE_ADJUSTMENT,INPUT_CONTRAST");
        }
    }
}
