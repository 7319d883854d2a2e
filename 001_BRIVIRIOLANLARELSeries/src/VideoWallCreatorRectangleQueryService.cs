using System;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Reads the position and size the user sees for each unit, the reverse of
    /// VideoWallCreatorRectangleUpdater: in keep-aspect mode the stored keep-aspect values are
    /// turned back into full-aspect values.
    /// </summary>
    public class VideoWallCreatorRectangleQueryService
    {
        private MultiDisplayGroup Group { get; set; }

        private VideoWallQueryService VideoWallQueryService { get; set; }

        private IVideoWallMenuQueryService MenuQuery { get; set; }

        public VideoWallCreatorRectangleQueryService(MultiDisplayGroup group, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            this.Group = group;
            this.VideoWallQueryService = new VideoWallQueryService(group, videoWallConfiguratorObject);
            this.MenuQuery = videoWallConfiguratorObject.GetMenuQuery();
        }

        /// <summary>
        /// An Auto output resolution is replaced by the resolution the model outputs in Auto.
        /// </summary>
        public ResolutionType GetOutputResolution(MultiDisplayUnitID unitID)
        {
            var resolution = this.MenuQuery.GetOutputResolution(unitID);
            return resolution.IsAuto ? unitID.Model.DefaultResolutionByAuto() : resolution.Type;
        }

        public VideoPosition GetVideoWallPosition(MultiDisplayUnitID unitID)
        {
            return GetVideoWallPosition(unitID, this.Group.AspectMode);
        }

        public VideoSize GetVideoWallSize(MultiDisplayUnitID unitID)
        {
            return GetVideoWallSize(unitID, this.Group.AspectMode);
        }

        /// <summary>
        /// Reads as the given aspect mode, so values stored under a mode the group has just left
        /// can still be read as the user saw them.
        /// </summary>
        public VideoPosition GetVideoWallPosition(MultiDisplayUnitID unitID, VideoWallAspectMode aspectMode)
        {
            var position = this.VideoWallQueryService.GetVideoWallPosition(unitID);
            switch (aspectMode)
            {
                case VideoWallAspectMode.KeepAspect:
                    {
                        // The full-aspect size with bezels is the size the updater placed the
                        // position with.
                        var monitor = this.Group.Monitors.Search(unitID.ID);
                        var size = monitor.GetBaseSizeAddedBezel(GetVideoWallSize(unitID, aspectMode), this.VideoWallQueryService.Scale);
                        return VideoWallCreatorRectanglePositionConverter.TransformToVideoWallPosition(
                            position,
                            this.Group,
                            GetOutputResolution(unitID),
                            monitor.MountingAngle,
                            size);
                    }
                case VideoWallAspectMode.Full:
                    return position;
                default:
                    throw new NotImplementedException();
            }
        }

        public VideoSize GetVideoWallSize(MultiDisplayUnitID unitID, VideoWallAspectMode aspectMode)
        {
            var size = this.VideoWallQueryService.GetVideoWallSize(unitID);
            switch (aspectMode)
            {
                case VideoWallAspectMode.KeepAspect:
                    {
                        var monitor = this.Group.Monitors.Search(unitID.ID);
                        return VideoWallCreatorRectangleSizeConverter.AjustedFullAspectSize(size, monitor.MountingAngle, this.Group, GetOutputResolution(unitID));
                    }
                case VideoWallAspectMode.Full:
                    return size;
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
