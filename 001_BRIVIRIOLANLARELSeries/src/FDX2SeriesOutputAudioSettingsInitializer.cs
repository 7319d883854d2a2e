/*
 * Resets the output audio mute and lip-sync settings for one product and number by handing a link
 * key of the form menu,item to the inherited InitializeSetting. Initialize calls mute before lip
 * sync and stops at the first false.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesOutputAudioSettingsInitializer : FDX2SeriesMenuSettingsInitializer
    {
        public FDX2SeriesOutputAudioSettingsInitializer(ProductModelSettingUpdaterCreator updaterCreator) : base(updaterCreator)
        {

        }

        public override bool Initialize(string productID, int number)
        {
            // If mute fails, lip sync is never tried, and nothing already reset is undone.
            if (!InitializeOutputMute(productID, number))
            {
                return false;
            }

            if (!InitializeOutputLipSync(productID, number))
            {
                return false;
            }

            return true;
        }

        public bool InitializeOutputMute(string productID, int number)
        {
            string linkKey = "OUTPUT_AUDIO_SETTINGS,OUTPUT_MUTE";
            return InitializeSetting(productID, number, linkKey);
        }

        public bool InitializeOutputLipSync(string productID, int number)
        {
            string linkKey = "OUTPUT_AUDIO_SETTINGS,OUTPUT_LIP_SYNC";
            return InitializeSetting(productID, number, linkKey);
        }
    }
}
