/*
 * Wraps a VideoWallRectangleUpdater so callers can work with the rectangle as it appears on the
 * wall. In KeepAspect mode it converts that rectangle into the one actually applied, and in Full
 * mode it passes values through unchanged. It keeps a per-unit record of the last requested
 * position and size, seeded from the query service in the constructor and overwritten on each set.
 * The KeepSeeming methods re-apply those records later through the same conversion path. The
 * Calculate methods take limits from the inner updater and convert them for the first unit given,
 * while the set methods convert the requested values before delegating.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class VideoWallCreatorRectangleUpdater
    {
        public VideoWallAspectMode AspectMode
        {
            get
            {
                // Every conversion switch reads AspectMode first, so a missing group surfaces here
                // as InvalidOperationException.
                if(VideoWallRectangleUpdater.Group == null)
                {
                    throw new InvalidOperationException();
                }

                return VideoWallRectangleUpdater.Group.AspectMode;
            }
        }

        private MultiDisplayGroup Group
        {
            get
            {
                return VideoWallRectangleUpdater.Group;
            }
        }

        /// <summary>
        /// The inner updater supplies the group and the scale, and applies the converted
        /// rectangles.
        /// </summary>
        private VideoWallRectangleUpdater VideoWallRectangleUpdater { get; set; }
        private VideoWallCreatorRectangleQueryService Query { get; set; }
        private IVideoWallMenuQueryService MenuQuery { get; set; }
        /// <summary>
        /// Holds the rectangle for each unit as requested, before any aspect conversion. The
        /// KeepSeeming overloads read their values from here.
        /// </summary>
        protected SeemingVideoWallSettingGroup SeemingVideoWallSettings { get; set; }

        public VideoWallCreatorRectangleUpdater(MultiDisplayGroup group, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            // The inner updater must be created first because Group, which Initialize reads, is
            // taken from it.
            VideoWallRectangleUpdater = new VideoWallRectangleUpdater(group, videoWallConfiguratorObject);
            SeemingVideoWallSettings = new SeemingVideoWallSettingGroup();
            Query = new VideoWallCreatorRectangleQueryService(group, videoWallConfiguratorObject);
            MenuQuery = videoWallConfiguratorObject.GetMenuQuery();

            // Seeding runs last, once the query service exists, because it reads each unit's
            // current wall position and size through Query.
            Initialize();
        }

        public VideoPosition CalculateMaximumVideoPosition(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            var videoPosition = VideoWallRectangleUpdater.CalculateMaximumVideoPosition(unitIDs);
            // Only the first unit's resolution, mounting angle and size settings drive the
            // conversion. An empty sequence makes First throw InvalidOperationException.
            return IfNeedTransformVideoWallPosition(unitIDs.First(), videoPosition);
        }

        public VideoSize CalculateMaximumVideoSize(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            var videoSize = VideoWallRectangleUpdater.CalculateMaximumVideoSize(unitIDs);
            // Size limits use the full-aspect adjustment, not the keep-aspect adjustment applied
            // when a size is set.
            return IfNeedTransformFullAspectSize(unitIDs.First(), videoSize);
        }

        public VideoPosition CalculateMinimumVideoPosition(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            var videoPosition = VideoWallRectangleUpdater.CalculateMinimumVideoPosition(unitIDs);
            return IfNeedTransformVideoWallPosition(unitIDs.First(), videoPosition);
        }

        public VideoSize CalculateMinimumVideoSize(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            var videoSize = VideoWallRectangleUpdater.CalculateMinimumVideoSize(unitIDs);
            return IfNeedTransformFullAspectSize(unitIDs.First(), videoSize);
        }

        private VideoPosition IfNeedTransformVideoWallPosition(MultiDisplayUnitID unitID, VideoPosition videoPosition)
        {
            switch (AspectMode)
            {
                case VideoWallAspectMode.KeepAspect:
                    {
                        // In KeepAspect mode the limit is converted using the group, the unit's
                        // output resolution, its monitor's mounting angle and the value returned
                        // by GetVideoHVSize.
                        var monitor = Group.Monitors.Search(unitID.ID);
                        return VideoWallCreatorRectanglePositionConverter.TransformToVideoWallPosition(
                            videoPosition,
                            Group,
                            Query.GetOutputResolution(unitID),
                            monitor.MountingAngle,
                            MenuQuery.GetVideoHVSize(unitID));
                    }
                case VideoWallAspectMode.Full:
                    return videoPosition;
                default:
                    throw new NotImplementedException();
            }
        }

        private VideoSize IfNeedTransformFullAspectSize(MultiDisplayUnitID unitID, VideoSize videoSize)
        {
            switch (AspectMode)
            {
                case VideoWallAspectMode.KeepAspect:
                    {
                        var monitor = Group.Monitors.Search(unitID.ID);
                        return VideoWallCreatorRectangleSizeConverter.AjustedFullAspectSize(videoSize, monitor.MountingAngle, Group, Query.GetOutputResolution(unitID));
                    }
                case VideoWallAspectMode.Full:
                    return videoSize;
                default:
                    throw new NotImplementedException();
            }
        }

        public bool SetPositionAndSize(IEnumerable<MultiDisplayUnitID> unitIDs, int hPosition, int vPosition, int hSize, int vSize)
        {
            var outputPosition = new VideoPosition(hPosition, vPosition);
            var outputSize = new VideoSize(hSize, vSize);

            foreach (var unitID in unitIDs)
            {
                // Stops at the first unit that reports failure. Units earlier in the sequence keep
                // their new rectangle.
                if (!SetPositionAndSize(unitID, outputPosition, outputSize))
                {
                    return false;
                }
            }

            return true;
        }

        public bool SetPositionAndSize(MultiDisplayUnitID unitID, int hPosition, int vPosition, int hSize, int vSize)
        {
            var outputPosition = new VideoPosition(hPosition, vPosition);
            var outputSize = new VideoSize(hSize, vSize);

            // The inner result is not passed on, so this overload returns true whenever no
            // exception is thrown.
            SetPositionAndSize(unitID, outputPosition, outputSize);

            return true;
        }

        public bool SetPositionAndSize(MultiDisplayUnitID unitID, VideoPosition outputPosition, VideoSize outputSize)
        {
            // The unconverted values are recorded before conversion, so the record holds what the
            // caller asked for even if the inner updater then returns false.
            UpdateSeemingSetting(unitID, outputPosition, outputSize);

            var size = IfNeedTransformSize(unitID, outputSize);
            // Position conversion receives the requested size, not the converted one, and derives
            // a bezel-adjusted size from it using the inner updater's scale.
            var positon = IfNeedTransformPosition(unitID, outputPosition, outputSize);
            return VideoWallRectangleUpdater.SetPositionAndSize(unitID, positon, size);
        }
        

        public bool SetPositionAndSizeKeepSeeming()
        {
            // Replaying goes through SetPositionAndSize, so each recorded rectangle is converted
            // again under the current aspect mode.
            if(!SetPositionAndSizeKeepSeeming(Group.UnitIDs))
            {
                return false;
            }
            return true;
        }

        public bool SetPositionAndSizeKeepSeeming(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            foreach (var unitID in unitIDs)
            {
                // The single-unit overload returns true whenever it returns, so this loop ends
                // early only through an exception.
                if (!SetPositionAndSizeKeepSeeming(unitID))
                {
                    return false;
                }
            }
            return true;
        }

        public bool SetPositionAndSizeKeepSeeming(MultiDisplayUnitID unitID)
        {
            string productID = unitID.ID;
            // The record is looked up by the product ID string. Replaying it also rewrites the
            // same record with equal values.
            var setting = SeemingVideoWallSettings.Search(productID);

            SetPositionAndSize(unitID, setting.Position, setting.Size);

            return true;
        }

        private VideoPosition IfNeedTransformPosition(MultiDisplayUnitID unitID, VideoPosition videoPosition, VideoSize videoSize)
        {
            switch (AspectMode)
            {
                case VideoWallAspectMode.KeepAspect:
                    {
                        var monitor = Group.Monitors.Search(unitID.ID);
                        var videoWallOutputSizeWithBezelAdjust = monitor.GetBaseSizeAddedBezel(videoSize, VideoWallRectangleUpdater.Scale);
                        return VideoWallCreatorRectanglePositionConverter.TransformAdjustedPositionForKeepAspect(
                            videoPosition,
                            Group,
                            Query.GetOutputResolution(unitID),
                            monitor.MountingAngle,
                            videoWallOutputSizeWithBezelAdjust);
                    }
                case VideoWallAspectMode.Full:
                    return videoPosition;
                default:
                    throw new NotImplementedException();
            }
        }

        private VideoSize IfNeedTransformSize(MultiDisplayUnitID unitID, VideoSize videoSize)
        {
            switch (AspectMode)
            {
                case VideoWallAspectMode.KeepAspect:
                    {
                        var monitor = Group.Monitors.Search(unitID.ID);
                        // Setting a size uses the keep-aspect adjustment, which differs from the
                        // full-aspect one applied to the size limits.
                        return VideoWallCreatorRectangleSizeConverter.AjustKeepAspectSize(videoSize, monitor.MountingAngle, Group, Query.GetOutputResolution(unitID));
                    }
                case VideoWallAspectMode.Full:
                    return videoSize;
                default:
                    throw new NotImplementedException();
            }
        }

        protected VideoPosition GetSeemingPosition(MultiDisplayUnitID unitID)
        {
            return Query.GetVideoWallPosition(unitID);
        }

        protected VideoSize GetSeemingSize(MultiDisplayUnitID unitID)
        {
            return Query.GetVideoWallSize(unitID);
        }

        private void Initialize()
        {
            // Each unit of the group gets a record here at construction. The KeepSeeming overloads
            // later look these records up by product ID.
            foreach (var unitID in Group.UnitIDs)
            {
                var position = GetSeemingPosition(unitID);
                var size = GetSeemingSize(unitID);
                var seemingSetting = new SeemingVideoWallSetting(unitID, position, size);
                SeemingVideoWallSettings.Add(seemingSetting);
            }
        }

        private void UpdateSeemingSetting(MultiDisplayUnitID unitID, VideoPosition outputPosition, VideoSize outputSize)
        {
            var seemingSetting = new SeemingVideoWallSetting(unitID, outputPosition, outputSize);
            SeemingVideoWallSettings.Update(seemingSetting);
        }
    }

    public partial class SeemingVideoWallSettingGroup
    {
        /// <summary>
        /// Add already replaces the older setting of the same unit, and inserts one for a new unit.
        /// </summary>
        public void Update(SeemingVideoWallSetting seemingSetting)
        {
            Add(seemingSetting);
        }
    }
}
