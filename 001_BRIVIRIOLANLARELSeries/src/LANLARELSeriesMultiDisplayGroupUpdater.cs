/*
 * Changes a multi-display group's settings for LANLAREL series units through a units updater and a
 * monitor updater. The units updater also receives the rectangle manager. Update uses both
 * helpers. External sync, monitor mounting, test pattern and the two output-mode calls go only to
 * the units updater. The output-mode calls pass the vertical-mounting flag on unchanged.
 */
namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// マルチディスプレイグループの設定を変更するクラス
    /// </summary>
    public class LANLARELSeriesMultiDisplayGroupUpdater
    {
        private LANLARELSeriesVideoWallUnitsUpdater UnitsUpdater { get; set; }
        private LANLARELSeriesMultiDisplayGroupMonitorUpdater MonitorUpdater { get; set; }
        /// <summary>
        /// Both helpers share the same LANLAREL object, so changes made through either act on one
        /// configuration.
        /// </summary>
        public LANLARELSeriesMultiDisplayGroupUpdater(LANLARELSeriesMultiObject lanlarelSeriesObject, VideoWallCreatorRectangleManager manager)
        {
            this.UnitsUpdater = new LANLARELSeriesVideoWallUnitsUpdater(lanlarelSeriesObject, manager);
            this.MonitorUpdater = new LANLARELSeriesMultiDisplayGroupMonitorUpdater(lanlarelSeriesObject);
        }

        public void Update(MultiDisplayUnitID id, VideoWallPosition position, MultiDisplayGroup group, LANLARELSeriesVideoWallCommonParameter videoWallCommonParameter)
        {
            // Units are updated before the monitor output resolution is applied. Only id.ID, not
            // the whole unit ID, reaches the monitor helper.
            this.UnitsUpdater.UpdateVideoWallSettingToUnitsInGroup(id, position, group, videoWallCommonParameter);
            this.MonitorUpdater.ApplyOutputResolutionToMonitor(group, id.ID);
        }

        public void UpdateExternalSync(MultiDisplayGroup group, int externalSync)
        {
            // externalSync is passed on as an int without checks; its meaning is left to the units
            // updater.
            this.UnitsUpdater.UpdateExternalSync(group, externalSync);
        }

        public void UpdateMonitorMounting(MultiDisplayGroup group, bool isVerticalMounting)
        {
            this.UnitsUpdater.UpdateMonitorMounting(group, isVerticalMounting);
        }

        public void UpdateTestPattern(MultiDisplayGroup group, int testPattern)
        {
            this.UnitsUpdater.UpdateTestPattern(group, testPattern);
        }

        public void ApplyOneDisplayOneVideoOutput(MultiDisplayGroup group, bool isVerticalMounting)
        {
            this.UnitsUpdater.ApplyOneDisplayOneVideoOutput(group, isVerticalMounting);
        }

        public void ApplyMultiDisplayOneVideoOutput(MultiDisplayGroup group, bool isVerticalMounting)
        {
            this.UnitsUpdater.ApplyMultiDisplayOneVideoOutput(group, isVerticalMounting);
        }
    }
}
