namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Applies a bezel change to the units: the updater, built before the change, remembers what
    /// the user saw, and every unit is set again so that picture stays in place with the new
    /// bezels.
    /// </summary>
    public class BezelSettingController
    {
        private VideoWallCreatorRectangleUpdater Updater { get; set; }

        public BezelSettingController(VideoWallCreatorRectangleUpdater updater)
        {
            this.Updater = updater;
        }

        /// <summary>
        /// Covers every unit in the group, since a bezel moves the pictures of its neighbours too.
        /// </summary>
        public bool SetPositionAndSizeKeepSeeming(MultiDisplayGroup group)
        {
            return this.Updater.SetPositionAndSizeKeepSeeming(group.UnitIDs);
        }
    }
}
