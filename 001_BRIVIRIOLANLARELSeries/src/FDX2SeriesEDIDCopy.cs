/*
 * Copies the EDID-group settings of one numbered source to a numbered destination on a
 * multi-display unit by calling the inherited CopySetting once per setting key. Copy chains the
 * six per-setting methods in a fixed order and stops at the first one that reports failure, so
 * later settings are not attempted. Each per-setting method can also be called on its own.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesEDIDCopy : FDX2SeriesMenuSettingsCopy
    {
        /// <summary>
        /// Passes both factories to the base class unchanged; this class adds no state of its own.
        /// </summary>
        public FDX2SeriesEDIDCopy(ProductModelSettingUpdaterCreator updaterCreator, ProductModelSettingQueryCreator queryCreator) : base(updaterCreator, queryCreator)
        {
        }

        /// <summary>
        /// Order is resolution, external-mode channel, frame rate, deep color, speaker, audio
        /// format. Returns true only if all six return true; nothing here reverts steps that
        /// already ran before a failure.
        /// </summary>
        public override bool Copy(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            if (!CopyEDIDResolution(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyEDIDExternalChannel(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyFrameRate(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyDeepColor(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopySpeaker(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }
            if (!CopyAudioFormat(multiDisplayUnitID, sourceNumber, destinationNumber))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The wrappers differ only in the key passed to CopySetting, each written as "EDID,"
        /// followed by the item name, so adding a setting means adding a wrapper and a step in
        /// Copy.
        /// </summary>
        public bool CopyEDIDResolution(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "EDID,RESOLUTION");
        }

        public bool CopyEDIDExternalChannel(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "EDID,CH._FOR_EXTERNAL_MODE");
        }

        public bool CopyFrameRate(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "EDID,FRAME_RATE");
        }

        public bool CopyDeepColor(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "EDID,DEEP_COLOR");
        }

        public bool CopySpeaker(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "EDID,SPEAKER");
        }

        public bool CopyAudioFormat(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber)
        {
            return CopySetting(multiDisplayUnitID, sourceNumber, destinationNumber, "EDID,AUDIO_FORMAT");
        }

    }
}
