/*
 * Sends output settings for a channel to every unit in UnitIDs and reads them back from a unit.
 * Each setter gets one updater for an "OUTPUT_SETTINGS,…" key and passes the channel and value to
 * FDX2SeriesInputChannelUpdate once per unit ID. Each getter gets a query for the same key and
 * returns the success flag of UpdateValueFromUnit, called with GetProductID() and the given
 * number. GetOutputSettingFromUnit runs six of these reads in a fixed order and stops at the first
 * failure.
 */
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesOutputSettingController: FDX2SeriesMenuSettingsController
    {
        #region Constructors
        public FDX2SeriesOutputSettingController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
            : base(unitIDs, videoWallConfiguratorObject) { }
        #endregion


        /// <summary>
        /// Gets the updater once, before the loop, and reuses it for every unit. If UnitIDs is
        /// empty, nothing is sent.
        /// </summary>
        public void SetSignalFormat(int outputChannel, int outputModeValue)
        {
            ProductModelSettingUpdater updater = UpdaterCreator.GetUpdater("OUTPUT_SETTINGS,SIGNAL_FORMAT");
            foreach (MultiDisplayUnitID unitID in UnitIDs)
            {
                updater.FDX2SeriesInputChannelUpdate(unitID, outputChannel, outputModeValue);
            }
        }

        /// <summary>
        /// Works like SetSignalFormat, with the VIDEO_SWITCHING_EFFECT key.
        /// </summary>
        public void SetVideoSwitchingEffect(int outputChannel, int outputModeValue)
        {
            ProductModelSettingUpdater updater = UpdaterCreator.GetUpdater("OUTPUT_SETTINGS,VIDEO_SWITCHING_EFFECT");
            foreach (MultiDisplayUnitID unitID in UnitIDs)
            {
                updater.FDX2SeriesInputChannelUpdate(unitID, outputChannel, outputModeValue);
            }
        }

        /// <summary>
        /// The key is EDID_ERR_OUTPUT_MODE, which is also the key GetEDIDERROutputMode reads, so a
        /// value written here can be read back through that getter.
        /// </summary>
        public void SetERROutputMode(int outputChannel, int outputModeValue)
        {
            ProductModelSettingUpdater updater = UpdaterCreator.GetUpdater("OUTPUT_SETTINGS,EDID_ERR_OUTPUT_MODE");
            foreach (MultiDisplayUnitID unitID in UnitIDs)
            {
                updater.FDX2SeriesInputChannelUpdate(unitID, outputChannel, outputModeValue);
            }
        }

        /// <summary>
        /// Passes deepColor through unchanged; this method does not check its range.
        /// </summary>
        public void SetDeepColor(int outputChannel, int deepColor)
        {
            ProductModelSettingUpdater updater = UpdaterCreator.GetUpdater("OUTPUT_SETTINGS,DEEP_COLOR");
            foreach (MultiDisplayUnitID unitID in UnitIDs)
            {
                updater.FDX2SeriesInputChannelUpdate(unitID, outputChannel, deepColor);
            }
        }

        public void SetHDCPMode(int outputChannel, int hdcpOutput)
        {
            ProductModelSettingUpdater updater = UpdaterCreator.GetUpdater("OUTPUT_SETTINGS,HDCP_OUTPUT_MODE");
            foreach (MultiDisplayUnitID unitID in UnitIDs)
            {
                updater.FDX2SeriesInputChannelUpdate(unitID, outputChannel, hdcpOutput);
            }
        }
        /// <summary>
        /// Uses the HOTPLUG_MASK key, which is the same key GetHotPlugOffMask queries.
        /// </summary>
        public void SetHotPlugOffMask(int outputChannel, int hotPlugOffMask)
        {
            ProductModelSettingUpdater updater = UpdaterCreator.GetUpdater("OUTPUT_SETTINGS,HOTPLUG_MASK");
            foreach (MultiDisplayUnitID unitID in UnitIDs)
            {
                updater.FDX2SeriesInputChannelUpdate(unitID, outputChannel, hotPlugOffMask);
            }
        }

        #region - Unit -

        /// <summary>
        /// The reads run in this order: HDCP, signal format, deep color, switching effect, EDID
        /// error mode, hot-plug mask. Each is attempted only if every earlier one succeeded. For
        /// example, if the deep color read fails, the last three are skipped. A false result does
        /// not show which read failed.
        /// </summary>
        public bool GetOutputSettingFromUnit(int number)
        {
            if (false == GetHDCPMode(number))
            {
                return false;
            }
            if (false == GetSignalFormat(number))
            {
                return false;
            }
            if (false == GetDeepColor(number))
            {
                return false;
            }
            if (false == GetVideoSwitchingEffect(number))
            {
                return false;
            }
            if (false == GetEDIDERROutputMode(number))
            {
                return false;
            }
            if (false == GetHotPlugOffMask(number))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns only the success flag from UpdateValueFromUnit, not the value that was read.
        /// </summary>
        public bool GetHDCPMode(int number)
        {
            ProductModelSettingQuery query = QueryCreator.GetQuery("OUTPUT_SETTINGS,HDCP_OUTPUT_MODE");
            return query.UpdateValueFromUnit(GetProductID(), number);
        }

        public bool GetSignalFormat(int number)
        {
            ProductModelSettingQuery query = QueryCreator.GetQuery("OUTPUT_SETTINGS,SIGNAL_FORMAT");
            return query.UpdateValueFromUnit(GetProductID(), number);
        }

        public bool GetDeepColor(int number)
        {
            ProductModelSettingQuery query = QueryCreator.GetQuery("OUTPUT_SETTINGS,DEEP_COLOR");
            return query.UpdateValueFromUnit(GetProductID(), number);
        }

        public bool GetVideoSwitchingEffect(int number)
        {
            ProductModelSettingQuery query = QueryCreator.GetQuery("OUTPUT_SETTINGS,VIDEO_SWITCHING_EFFECT");
            return query.UpdateValueFromUnit(GetProductID(), number);
        }

        public bool GetEDIDERROutputMode(int number)
        {
            ProductModelSettingQuery query = QueryCreator.GetQuery("OUTPUT_SETTINGS,EDID_ERR_OUTPUT_MODE");
            return query.UpdateValueFromUnit(GetProductID(), number);
        }
        /// <summary>
        /// This is the last read in GetOutputSettingFromUnit, so there it runs only after all five
        /// earlier reads succeed.
        /// </summary>
        public bool GetHotPlugOffMask(int number)
        {
            ProductModelSettingQuery query = QueryCreator.GetQuery("OUTPUT_SETTINGS,HOTPLUG_MASK");
            return query.UpdateValueFromUnit(GetProductID(), number);
        }


        #endregion
    }
}
