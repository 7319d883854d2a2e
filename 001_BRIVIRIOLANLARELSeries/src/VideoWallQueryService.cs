using System;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Reads each unit's picture position and size from the stored unit values and turns them into
    /// the seeming video-wall values VideoWallRectangleUpdater works with: the monitor's offset and
    /// rotation are undone and the bezels removed.
    /// </summary>
    public class VideoWallQueryService
    {
        private MultiDisplayGroup Group { get; set; }

        private IVideoWallMenuQueryService MenuQuery { get; set; }

        public int Scale { get; private set; }

        public VideoWallQueryService(MultiDisplayGroup group, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            this.Group = group;
            this.MenuQuery = videoWallConfiguratorObject.GetMenuQuery();
            this.Scale = ProductRectangleScale.GetScale(videoWallConfiguratorObject);
        }

        /// <summary>
        /// The reverse of VideoWallRectangleUpdater's actual position; the unit must be linked in the
        /// group, or Search returns null and this throws.
        /// </summary>
        public VideoPosition GetVideoWallPosition(MultiDisplayUnitID unitID)
        {
            var position = this.MenuQuery.GetVideoHVPosition(unitID);
            return this.Group.Monitors.Search(unitID.ID).TransformActuallyPositionToPositionAsVideoWall(position, this.Scale);
        }

        public VideoSize GetVideoWallSize(MultiDisplayUnitID unitID)
        {
            var size = this.MenuQuery.GetVideoHVSize(unitID);
            return this.Group.Monitors.Search(unitID.ID).GetBaseSizeRemovedBezel(size, this.Scale);
        }
    }
}
