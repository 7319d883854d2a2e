/*
 * Resets a product's output picture adjustments for one entry number. It runs the shared
 * InitializeSetting for the output brightness, contrast and gamma keys, in that order. Initialize
 * stops at the first step that returns false, so the later settings are left untouched. The caller
 * only receives false and cannot tell which step failed.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesOutputPictureAdjustmentInitializer : FDX2SeriesMenuSettingsInitializer
    {
        public FDX2SeriesOutputPictureAdjustmentInitializer(ProductModelSettingUpdaterCreator updaterCreator) : base(updaterCreator) { }

        public override bool Initialize(string productID, int number)
        {
            if (!InitializeOutputBrightness(productID, number))
            {
                return false;
            }
            if (!InitializeOutputContrast(productID, number))
            {
                return false;
            }
            if (!InitializeOutputGamma(productID, number))
            {
                return false;
            }
            return true;
        }

        public bool InitializeOutputBrightness(string productID, int number)
        {
            // The three wrappers differ only in the setting key passed to the base class's
            // InitializeSetting.
            return InitializeSetting(productID, number, "PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS");
        }

        public bool InitializeOutputContrast(string productID, int number)
        {
            return InitializeSetting(productID, number, "PICTURE_ADJUSTMENT,OUTPUT_CONTRAST");
        }

        public bool InitializeOutputGamma(string productID, int number)
        {
            return InitializeSetting(productID, number, "PICTURE_ADJUSTMENT,OUTPUT_GAMMA");
        }
    }
}
