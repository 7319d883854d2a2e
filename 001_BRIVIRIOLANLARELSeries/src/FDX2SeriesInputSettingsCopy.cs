/*
 * Copies an input's settings from one input number to another on a single unit by passing a
 * setting key to the inherited CopySetting, once per setting. Copy runs the four copies in a fixed
 * order: no-input monitoring, HDCP, SDI audio group, then 3G-SDI dual stream. Each public method
 * can also be called on its own to copy one setting.
 */
namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Copies one input's settings (no-input monitoring, HDCP, SDI audio group, 3G-SDI dual
    /// stream) to another input of the same unit.
    /// </summary>
    public class FDX2SeriesInputSettingsCopy : FDX2SeriesMenuSettingsCopy
    {
        public FDX2SeriesInputSettingsCopy(ProductModelSettingUpdaterCreator updaterCreator, ProductModelSettingQueryCreator queryCreator) : base(updaterCreator, queryCreator)
        {
        }

        /// <summary>
        /// Copies each setting in turn and stops at the first failure; the settings copied before
        /// it stay copied.
        /// </summary>
        public override bool Copy(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            // For example, if the HDCP copy fails, the no-input monitoring value already written
            // to the destination remains, and the two SDI settings are not tried.
            if (!CopyInputDetect(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyHDCPEnabled(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopySDIAudioGroup(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopySDIDualStream(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each key string here is the same key that FDX2SeriesInputSettingPanel reads for that
        /// setting, so a renamed key must change in both places.
        /// </summary>
        public bool CopyInputDetect(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "INPUT_SETTINGS,NO_INPUT_MONITORING");
        }

        public bool CopyHDCPEnabled(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "INPUT_SETTINGS,HDCP_INPUT_MODE");
        }

        public bool CopySDIAudioGroup(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "INPUT_SETTINGS,SDI_AUDIO_GROUP");
        }

        public bool CopySDIDualStream(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "INPUT_SETTINGS,_3G-SDI_DUAL_STREAM");
        }
    }
}
