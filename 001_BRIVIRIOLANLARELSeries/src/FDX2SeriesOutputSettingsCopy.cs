/*
 * Copies six output settings from one output to another of the same unit, with one CopySetting
 * call per setting key, in a fixed order. Copy chains the six public methods and returns false at
 * the first one that fails, and each method can also be called alone. Every setting goes to the
 * destination output number itself, unlike the video sync mode in the image copy, which is sent to
 * a board number.
 */
namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Copies one output's settings (HDCP, signal format, deep color, switching effect, EDID error
    /// output mode, hot plug mask) to another output of the same unit.
    /// </summary>
    public class FDX2SeriesOutputSettingsCopy : FDX2SeriesMenuSettingsCopy
    {
        /// <summary>
        /// Both creators go to the base class, and every copy here relies on its CopySetting for
        /// the read and the write.
        /// </summary>
        public FDX2SeriesOutputSettingsCopy(ProductModelSettingUpdaterCreator updaterCreator, ProductModelSettingQueryCreator queryCreator) : base(updaterCreator, queryCreator)
        {
        }

        /// <summary>
        /// Copies each setting in turn and stops at the first failure; the settings copied before
        /// it stay copied.
        /// </summary>
        public override bool Copy(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            // HDCP mode goes first, and a false from any step skips all the steps after it.
            if (!CopyHDCPMode(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopySignalFormat(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyDeepColor(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyVideoSwitchingEffect(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            // EDID error output mode and hot plug mask are copied even though the output settings
            // list panel shows neither of them as a column.
            if (!CopyEDIDERROutputMode(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyHotPlugOffMask(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each key joins a group and a setting name with a comma, and these are the same strings
        /// the output settings list panel reads.
        /// </summary>
        public bool CopyHDCPMode(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "OUTPUT_SETTINGS,HDCP_OUTPUT_MODE");
        }

        public bool CopySignalFormat(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "OUTPUT_SETTINGS,SIGNAL_FORMAT");
        }

        public bool CopyDeepColor(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "OUTPUT_SETTINGS,DEEP_COLOR");
        }

        public bool CopyVideoSwitchingEffect(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "OUTPUT_SETTINGS,VIDEO_SWITCHING_EFFECT");
        }

        public bool CopyEDIDERROutputMode(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "OUTPUT_SETTINGS,EDID_ERR_OUTPUT_MODE");
        }

        public bool CopyHotPlugOffMask(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "OUTPUT_SETTINGS,HOTPLUG_MASK");
        }
    }
}
