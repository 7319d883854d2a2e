/*
 * Resets the EDID settings of one number by passing each setting key to the base class's
 * InitializeSetting. The order is resolution, channel for external mode, frame rate, deep color,
 * speaker and audio format. The sequence stops at the first reset that returns false, so settings
 * reset before it stay reset and later ones are left as they were.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesEDIDInitializer : FDX2SeriesMenuSettingsInitializer
    {
        public FDX2SeriesEDIDInitializer(
            ProductModelSettingUpdaterCreator updaterCreator)
            : base(updaterCreator) { }

        /// <summary>
        /// Returns true only when all six resets succeed. Callers such as a list controller's
        /// delete rely on this single result.
        /// </summary>
        public override bool Initialize(string productID, int number)
        {
            if (!InitializeEDIDResolution(productID, number))
            {
                return false;
            }
            if (!InitializeEDIDExternalChannel(productID, number))
            {
                return false;
            }
            if (!InitializeFrameRate(productID, number))
            {
                return false;
            }
            if (!InitializeDeepColor(productID, number))
            {
                return false;
            }
            if (!InitializeSpeaker(productID, number))
            {
                return false;
            }
            if (!InitializeAudioFormat(productID, number))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each of these methods can also be called alone; they differ only in the key they pass.
        /// </summary>
        public bool InitializeEDIDResolution(string productID, int number)
        {
            return InitializeSetting(productID, number, "EDID,RESOLUTION");
        }

        public bool InitializeEDIDExternalChannel(string productID, int number)
        {
            return InitializeSetting(productID, number, "EDID,CH._FOR_EXTERNAL_MODE");
        }

        public bool InitializeFrameRate(string productID, int number)
        {
            return InitializeSetting(productID, number, "EDID,FRAME_RATE");
        }

        public bool InitializeDeepColor(string productID, int number)
        {
            return InitializeSetting(productID, number, "EDID,DEEP_COLOR");
        }

        public bool InitializeSpeaker(string productID, int number)
        {
            return InitializeSetting(productID, number, "EDID,SPEAKER");
        }

        public bool InitializeAudioFormat(string productID, int number)
        {
            return InitializeSetting(productID, number, "EDID,AUDIO_FORMAT");
        }
    }
}
