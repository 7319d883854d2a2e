/*
 * Changes a multi-display group's settings for FDX2 series units by passing each request to one of
 * two helpers. Both helpers are built over the same FDX2 series object. The units updater also
 * receives the rectangle manager, and the monitor updater does not. Test pattern and output-mode
 * requests go only to the units updater; Update is the one call that uses both helpers.
 */
namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// マルチディスプレイグループの設定を変更するクラス
    /// </summary>
    public class FDX2SeriesMultiDisplayGroupUpdater
    {
        private FDX2SeriesVideoWallUnitsUpdater UnitsUpdater { get; set; }
        private FDX2SeriesMultiDisplayGroupMonitorUpdater MonitorUpdater { get; set; }
        /// <summary>
        /// Both helpers are created once and kept for the updater's lifetime, so they keep working
        /// on the object and manager passed here.
        /// </summary>
        public FDX2SeriesMultiDisplayGroupUpdater(FDX2SeriesObject fdx2SeriesObject, VideoWallCreatorRectangleManager manager)
        {
            this.UnitsUpdater = new FDX2SeriesVideoWallUnitsUpdater(fdx2SeriesObject, manager);
            this.MonitorUpdater = new FDX2SeriesMultiDisplayGroupMonitorUpdater(fdx2SeriesObject);
        }

        /// <summary>
        /// Unit settings go first, then the monitor resolution; unlike the LANLAREL version, the whole
        /// unit ID is passed to the monitor helper.
        /// </summary>
        public void Update(MultiDisplayUnitID id, VideoWallPosition position, MultiDisplayGroup group, FDX2SeriesVideoWallCommonParameter videoWallCommonParameter)
        {
            this.UnitsUpdater.UpdateVideoWallSettingToUnitsInGroup(id, position, group, videoWallCommonParameter);
            this.MonitorUpdater.ApplyOutputResolutionToMonitor(group, id);
        }

        public void UpdateTestPattern(MultiDisplayGroup group, int testPattern)
        {
            this.UnitsUpdater.UpdateTestPattern(group, testPattern);
        }

        public void ApplyOneDisplayOneVideoOutput(MultiDisplayGroup group)
        {
            this.UnitsUpdater.ApplyOneDisplayOneVideoOutput(group);
        }

        public void ApplyMultiDisplayOneVideoOutput(MultiDisplayGroup group)
        {
            this.UnitsUpdater.ApplyMultiDisplayOneVideoOutput(group);
        }
    }
}
