/*
 * Writes and reads four settings for one input channel on the connected units: no-input
 * monitoring, HDCP input mode, SDI audio group and 3G-SDI dual stream. Each setter fetches one
 * updater by its setting key and sends the same channel and value to every unit in UnitIDs. Each
 * getter runs the query with the matching key against the product ID and returns whether that
 * query succeeded. GetInputSettingFromUnit runs the four getters in a fixed order.
 */
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesInputSettingController : FDX2SeriesMenuSettingsController
    {
        public FDX2SeriesInputSettingController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject) : base(unitIDs, videoWallConfiguratorObject)
        {
        }

        /// <summary>
        /// The updater is fetched once and reused inside the loop, so every unit gets the same
        /// channel and value; with an empty UnitIDs nothing is sent.
        /// </summary>
        public void SetInputDetect(int inputChannel, int inputDetect)
        {
            var updater = this.UpdaterCreator.GetUpdater("INPUT_SETTINGS,NO_INPUT_MONITORING");
            foreach (var unit in this.UnitIDs)
            {
                updater.FDX2SeriesInputChannelUpdate(unit, inputChannel, inputDetect);
            }
        }

        public void SetHDCPEnabled(int inputChannel, int hdcpEnable)
        {
            var updater = this.UpdaterCreator.GetUpdater("INPUT_SETTINGS,HDCP_INPUT_MODE");
            foreach (var unit in this.UnitIDs)
            {
                updater.FDX2SeriesInputChannelUpdate(unit, inputChannel, hdcpEnable);
            }
        }

        /// <summary>
        /// Unlike the other setters, this passes an SDIAudioGroup rather than an int through the
        /// same FDX2SeriesInputChannelUpdate call.
        /// </summary>
        public void SetSDIAudioGroupFromUnit(int inputChannel, SDIAudioGroup sdiAudioGroup)
        {
            var updater = this.UpdaterCreator.GetUpdater("INPUT_SETTINGS,SDI_AUDIO_GROUP");
            foreach (var unit in this.UnitIDs)
            {
                updater.FDX2SeriesInputChannelUpdate(unit, inputChannel, sdiAudioGroup);
            }
        }

        public void Set3G_SDIDualStreamFromUnit(int inputChannel, int _3G_SDIDualStream)
        {
            var updater = this.UpdaterCreator.GetUpdater("INPUT_SETTINGS,_3G-SDI_DUAL_STREAM");
            foreach (var unit in this.UnitIDs)
            {
                updater.FDX2SeriesInputChannelUpdate(unit, inputChannel, _3G_SDIDualStream);
            }
        }

        /// <summary>
        /// Stops at the first query that returns false, so the later settings are not read. For
        /// example, if the HDCP query fails, the SDI audio group and dual stream queries never run
        /// and the result is false.
        /// </summary>
        public bool GetInputSettingFromUnit(int number)
        {
            if (!this.GetInputDetectFromUnit(number))
            {
                return false;
            }
            if (!this.GetHDCPEnabledFromUnit(number))
            {
                return false;
            }
            if(!this.GetSDIAudioGroupFromUnit(number))
            {
                return false;
            }
            if(!this.Get3G_SDIDualStreamFromUnit(number))
            {
                return false;
            }

            return true;
        }

        public bool GetInputDetectFromUnit(int number)
        {
            return this.QueryCreator.GetQuery("INPUT_SETTINGS,NO_INPUT_MONITORING").UpdateValueFromUnit(this.GetProductID(), number);
        }

        public bool GetHDCPEnabledFromUnit(int number)
        {
            return this.QueryCreator.GetQuery("INPUT_SETTINGS,HDCP_INPUT_MODE").UpdateValueFromUnit(this.GetProductID(), number);
        }

        public bool GetSDIAudioGroupFromUnit(int number)
        {
            return this.QueryCreator.GetQuery("INPUT_SETTINGS,SDI_AUDIO_GROUP").UpdateValueFromUnit(this.GetProductID(), number);
        }

        public bool Get3G_SDIDualStreamFromUnit(int number)
        {
            return this.QueryCreator.GetQuery("INPUT_SETTINGS,_3G-SDI_DUAL_STREAM").UpdateValueFromUnit(this.GetProductID(), number);
        }
    }
}
