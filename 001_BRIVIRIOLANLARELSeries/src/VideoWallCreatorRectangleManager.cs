namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// One instance per application: holds the configurator object and the group shown on the
    /// video-wall panel, and builds the updaters and queries for that group.
    /// </summary>
    public class VideoWallCreatorRectangleManager
    {
        private static VideoWallCreatorRectangleManager Instance { get; set; }

        private VideoWallConfiguratorObject VideoWallConfiguratorObject { get; set; }

        /// <summary>
        /// Set by Update; CreateUpdater and CreateQuery need it set first.
        /// </summary>
        private MultiDisplayGroup Group { get; set; }

        private VideoWallCreatorRectangleManager(VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            this.VideoWallConfiguratorObject = videoWallConfiguratorObject;
        }

        /// <summary>
        /// Returns the existing instance, whatever object it was made for, until ClearInstance is
        /// called.
        /// </summary>
        public static VideoWallCreatorRectangleManager Create(VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            if (Instance == null)
            {
                Instance = new VideoWallCreatorRectangleManager(videoWallConfiguratorObject);
            }
            return Instance;
        }

        public static void ClearInstance()
        {
            Instance = null;
        }

        public void Update(MultiDisplayGroup group)
        {
            this.Group = group;
        }

        /// <summary>
        /// Each updater remembers the seeming values of the group's units as they are now.
        /// </summary>
        public VideoWallCreatorRectangleUpdater CreateUpdater()
        {
            return new VideoWallCreatorRectangleUpdater(this.Group, this.VideoWallConfiguratorObject);
        }

        public VideoWallCreatorRectangleQueryService CreateQuery()
        {
            return new VideoWallCreatorRectangleQueryService(this.Group, this.VideoWallConfiguratorObject);
        }
    }
}
