namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Watches the group shown on the video-wall panel. When its aspect mode changes, every unit is
    /// set again so the picture keeps the position and size the user saw before the change.
    /// </summary>
    public class MultiDisplayGroupChangeListener
    {
        private VideoWallCreatorRectangleManager Manager { get; set; }

        private MultiDisplayGroup Group { get; set; }

        /// <summary>
        /// The group may be null; Update passes in each later group.
        /// </summary>
        public MultiDisplayGroupChangeListener(VideoWallCreatorRectangleManager manager, MultiDisplayGroup group)
        {
            this.Manager = manager;
            Update(group);
        }

        /// <summary>
        /// Stops watching the previous group, so only the group shown is followed.
        /// </summary>
        public void Update(MultiDisplayGroup group)
        {
            if (this.Group != null)
            {
                this.Group.AspectModeChanged -= AspectModeChanged;
            }
            this.Group = group;
            if (this.Group != null)
            {
                this.Group.AspectModeChanged += AspectModeChanged;
            }
        }

        /// <summary>
        /// The values are read as the old mode saw them before the updater, which works in the new
        /// mode, sends them again. The group raises the event even when the mode is unchanged; then
        /// nothing is sent.
        /// </summary>
        private void AspectModeChanged(object sender, AspectModeChangedEventArgs e)
        {
            if (e.OldAspectMode == e.NewAspectMode)
            {
                return;
            }

            var query = this.Manager.CreateQuery();
            var updater = this.Manager.CreateUpdater();
            foreach (var unitID in this.Group.UnitIDs)
            {
                var position = query.GetVideoWallPosition(unitID, e.OldAspectMode);
                var size = query.GetVideoWallSize(unitID, e.OldAspectMode);
                updater.SetPositionAndSize(unitID, position, size);
            }
        }
    }
}
