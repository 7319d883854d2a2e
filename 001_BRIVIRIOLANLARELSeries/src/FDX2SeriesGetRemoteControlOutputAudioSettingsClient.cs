/*
 * Reads five output audio settings of one unit, mute, lip sync, embedded audio, SDI audio group
 * and audio-out select, each through one query keyed by group and item for the stored product ID.
 * GetStatusFromUnit chains them, and each getter can also be called alone to refresh one setting.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesGetRemoteControlOutputAudioSettingsClient
    {
        private string ProductID { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        public FDX2SeriesGetRemoteControlOutputAudioSettingsClient(FDX2SeriesObject fDX2SeriesObject, string productID)
        {
            ProductID = productID;
            QueryCreator = new ProductModelSettingQueryCreator(fDX2SeriesObject);
        }

        /// <summary>
        /// Reads the output audio settings in a fixed order and returns false at the first failed
        /// read, leaving the later settings unread.
        /// </summary>
        public bool GetStatusFromUnit()
        {
            if (!GetOutputMute())
                return false;

            if (!GetOutputLipSync())
                return false;

            if (!GetEmbeddedAudio())
                return false;

            // This SDI_AUDIO_GROUP sits under OUTPUT_AUDIO_SETTINGS, while the input settings
            // client reads an item of the same name under INPUT_SETTINGS; the group part keeps the
            // two keys apart.
            if (!GetSDIAudioGroup())
                return false;

            if (!GetAudioOutSelect())
                return false;

            // True only after all five reads; a false result does not name the setting that
            // failed.
            return true;
        }

        public bool GetOutputMute()
        {
            return QueryCreator.GetQuery("OUTPUT_AUDIO_SETTINGS,OUTPUT_MUTE")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetOutputLipSync()
        {
            return QueryCreator.GetQuery("OUTPUT_AUDIO_SETTINGS,OUTPUT_LIP_SYNC")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetEmbeddedAudio()
        {
            return QueryCreator.GetQuery("OUTPUT_AUDIO_SETTINGS,EMBEDDED_AUDIO")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetSDIAudioGroup()
        {
            return QueryCreator.GetQuery("OUTPUT_AUDIO_SETTINGS,SDI_AUDIO_GROUP")
                               .UpdateValueAllFromUnit(ProductID);
        }

        public bool GetAudioOutSelect()
        {
            return QueryCreator.GetQuery("OUTPUT_AUDIO_SETTINGS,AUDIO_OUT_SELECT")
                               .UpdateValueAllFromUnit(ProductID);
        }
    }
}
