/*
 * Initializes the output-image menu settings for one product and output number by passing a
 * comma-separated menu key for each setting to the inherited InitializeSetting. Initialize chains
 * six per-setting steps in a fixed order and returns true only when every step succeeds.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesOutputImageInitializer : FDX2SeriesMenuSettingsInitializer
    {
 
        public FDX2SeriesOutputImageInitializer(ProductModelSettingUpdaterCreator updaterCreator)
            :base(updaterCreator)
        { 

        }

        /// <summary>
        /// The steps run as resolution, aspect ratio, test pattern, background color, video sync
        /// mode, then video sync processing. The first step that returns false ends the run and
        /// makes this method return false, so the settings after it are not attempted.
        /// </summary>
        public override bool Initialize(string productID, int number)
        {
            if (!InitializeResolution(productID, number))
            {
                return false;
            }

            if (!InitializeAspectRatio(productID, number))
            {
                return false;
            }

            if (!InitializeTestPattern(productID, number))
            {
                return false;
            }

            if (!InitializeBackgroundColor(productID, number))
            {
                return false;
            }

            if (!InitializeVideoSyncMode(productID, number))
            {
                return false;
            }

            if (!InitializeVideoSyncProcessing(productID, number))
            {
                return false;
            }

            return true;
        }

        public bool InitializeResolution(string productID, int number)
        {
            // Each key gives the menu and then the setting, separated by a comma. The number is
            // passed through unchanged.
            return InitializeSetting(productID, number,
                                    @"OUTPUT_IMAGE,RESOLUTION");
        }

        public bool InitializeAspectRatio(string productID, int number)
        {
            return InitializeSetting(productID, number,
                                    @"OUTPUT_IMAGE,ASPECT_RATIO");
        }

        public bool InitializeTestPattern(string productID, int number)
        {
            return InitializeSetting(productID, number,
                                    @"OUTPUT_IMAGE,TEST_PATTERN");
        }

        public bool InitializeBackgroundColor(string productID, int number)
        {
            return InitializeSetting(productID, number,
                                    @"OUTPUT_IMAGE,BACKGROUND_COLOR");
        }
 

        /// <summary>
        /// This is the only step that converts the output number before the call, so any two
        /// outputs that map to the same board number initialize the same stored setting.
        /// </summary>
        public bool InitializeVideoSyncMode(string productID, int number)
        {
            // The unit keeps the video sync mode per board of four outputs.
            return InitializeSetting(productID, BoadMath.GetBoardNumber(number),
                                    @"OUTPUT_IMAGE,VIDEO_SYNC_MODE");
        }

        public bool InitializeVideoSyncProcessing(string productID, int number)
        {
            return InitializeSetting(productID, number,
                                    @"OUTPUT_IMAGE,VIDEO_SYNC_PROCESSING");
        }

    }
}
