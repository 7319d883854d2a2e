namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Copies one output's mute and lip sync settings to another output of the same unit.
    /// </summary>
    public class FDX2SeriesOutputAudioSettingsCopy : FDX2SeriesMenuSettingsCopy
    {
        public FDX2SeriesOutputAudioSettingsCopy(ProductModelSettingUpdaterCreator updaterCreator, ProductModelSettingQueryCreator queryCreator) : base(updaterCreator, queryCreator)
        {
        }

        /// <summary>
        /// Copies each setting in turn and stops at the first failure; the settings copied before
        /// it stay copied.
        /// </summary>
        public override bool Copy(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            if (!CopyOutputMute(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyOutputLipSync(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            return true;
        }

        public bool CopyOutputMute(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "OUTPUT_AUDIO_SETTINGS,OUTPUT_MUTE");
        }

        public bool CopyOutputLipSync(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "OUTPUT_AUDIO_SETTINGS,OUTPUT_LIP_SYNC");
        }
    }
}
