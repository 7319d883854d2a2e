/*
 * Moves and resizes the video area of each unit in a display group. It works in seeming
 * coordinates, which leave out the bezel, and converts them to actual coordinates through each
 * unit's monitor before sending them with a command chosen by the configurator type. On
 * construction it reads and stores every unit's current seeming position and size, and each later
 * set replaces the stored value. The keep-seeming methods can then resend those values,
 * recomputing the actual ones with the current monitor conversions. The Calculate methods turn
 * per-unit limits into seeming values and combine them so the range holds for every given unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class VideoWallRectangleUpdater
    {
        public MultiDisplayGroup Group { get; private set; }

        /// <summary>
        /// Last known seeming setting for each unit ID. Initialize fills it, and every
        /// SetPositionAndSize call updates it.
        /// </summary>
        protected SeemingVideoWallSettingGroup SeemingVideoWalSettings { get; set; }

        private IVideoPositionAndVideoSizeCommand2 Command { get; set; }

        protected VideoWallQueryService VideoWallQueryService { get; set; }

        /// <summary>
        /// Multiplier used by the monitor conversions and the rectangle limits. The constructor
        /// replaces the initial 1000 with ProductRectangleScale's value before Initialize runs.
        /// </summary>
        public int Scale { get; private set; } = 1000;

        public VideoWallRectangleUpdater(MultiDisplayGroup group, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            this.Group = group;
            this.Command = GetCommand2(videoWallConfiguratorObject);
            this.SeemingVideoWalSettings = new SeemingVideoWallSettingGroup();
            this.VideoWallQueryService = new VideoWallQueryService(Group, videoWallConfiguratorObject);
            this.Scale = ProductRectangleScale.GetScale(videoWallConfiguratorObject);
            // The command, settings store, query service and scale must all be set before this
            // call, because Initialize reads the query service and fills the store. Initialize
            // calls the virtual GetSeemingPosition and GetSeemingSize, so an override in a derived
            // class runs before that class's constructor body.
            this.Initialize();
        }

        public VideoPosition CalculateMaximumVideoPosition(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            List<VideoPosition> list = new List<VideoPosition>();
            foreach (MultiDisplayUnitID id in unitIDs)
            {
                // Each unit's command maximum is an actual position, and converting it gives a
                // per-unit seeming limit. The smallest limit is kept so the result fits every
                // unit; for example, per-unit limits of 900 and 1200 give 900.
                VideoPosition position = this.CaluculateSeemingPosition(id, this.Command.MaximumVideoPosition);
                list.Add(position);
            }
            var horizontal = list.Select(s => s.Horizontal).Min();
            var vertical = list.Select(s => s.Vertical).Min();
            return new VideoPosition(horizontal, vertical);
        }

        public VideoSize CalculateMaximumVideoSize(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            List<VideoSize> list = new List<VideoSize>();
            foreach (MultiDisplayUnitID id in unitIDs)
            {
                // As in the position case, the bezel is removed from the command's maximum size
                // for each unit, and the smallest value on each axis wins.
                VideoSize position = this.CaluculateSeemingSize(id, this.Command.MaximumVideoSize);
                list.Add(position);
            }
            var horizontal = list.Select(s => s.Horizontal).Min();
            var vertical = list.Select(s => s.Vertical).Min();
            return new VideoSize(horizontal, vertical);
        }

        public VideoPosition CalculateMinimumVideoPosition(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            List<VideoPosition> list = new List<VideoPosition>();
            foreach (MultiDisplayUnitID id in unitIDs)
            {
                VideoPosition position = this.CaluculateSeemingPosition(id, this.Command.MinimumVideoPosition);
                list.Add(position);
            }
            // A lower limit takes the largest per-unit minimum, so the limit holds for every unit.
            var horizontal = list.Select(s => s.Horizontal).Max();
            var vertical = list.Select(s => s.Vertical).Max();
            return new VideoPosition(horizontal, vertical);
        }

        public VideoSize CalculateMinimumVideoSize(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            List<VideoSize> list = new List<VideoSize>();
            foreach (MultiDisplayUnitID id in unitIDs)
            {
                // Mirrors CalculateMinimumVideoPosition: the largest per-unit minimum size on each
                // axis is kept.
                VideoSize position = this.CaluculateSeemingSize(id, this.Command.MinimumVideoSize);
                list.Add(position);
            }
            var horizontal = list.Select(s => s.Horizontal).Max();
            var vertical = list.Select(s => s.Vertical).Max();
            return new VideoSize(horizontal, vertical);
        }

        public VideoPosition CalculateMaximumVideoRectanglePosition(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            List<VideoPosition> list = new List<VideoPosition>();
            foreach (MultiDisplayUnitID id in unitIDs)
            {
                // Here the per-unit limit is the rectangle bound built from the group's values
                // rather than the command's, converted through each unit's monitor.
                VideoPosition position = this.CaluculateSeemingPosition(id, this.GetMaximumVideoRectanglePosition(id));
                list.Add(position);
            }
            var horizontal = list.Select(s => s.Horizontal).Min();
            var vertical = list.Select(s => s.Vertical).Min();
            return new VideoPosition(horizontal, vertical);
        }

        public VideoSize CalculateMaximumVideoRectangleSize(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            List<VideoSize> list = new List<VideoSize>();
            foreach (MultiDisplayUnitID id in unitIDs)
            {
                VideoSize position = this.CaluculateSeemingSize(id, this.GetMaximumVideoRectangleSize(id));
                list.Add(position);
            }
            var horizontal = list.Select(s => s.Horizontal).Min();
            var vertical = list.Select(s => s.Vertical).Min();
            return new VideoSize(horizontal, vertical);
        }

        public VideoPosition CalculateMinimumVideoRectanglePosition(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            List<VideoPosition> list = new List<VideoPosition>();
            foreach (MultiDisplayUnitID id in unitIDs)
            {
                // The rectangle's lower bound is the negative of the group values times Scale. A
                // group with Horizontal 3 and Vertical 2 at Scale 1000 starts from (-3000, -2000)
                // before conversion.
                VideoPosition position = this.CaluculateSeemingPosition(id, this.GetMinimumVideoRectanglePosition(id));
                list.Add(position);
            }
            var horizontal = list.Select(s => s.Horizontal).Max();
            var vertical = list.Select(s => s.Vertical).Max();
            return new VideoPosition(horizontal, vertical);
        }

        // ビデオサイズが０になるのを防ぐ
        public VideoSize CalculateMinimumVideoRectangleSize(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            List<VideoSize> list = new List<VideoSize>();
            foreach (MultiDisplayUnitID id in unitIDs)
            {
                VideoSize size = this.CaluculateSeemingSize(id, this.GetMinimumVideoRectangleSize(id));
                list.Add(size);
            }
            var horizontal = list.Select(s => s.Horizontal).Max();
            var vertical = list.Select(s => s.Vertical).Max();
            return new VideoSize(horizontal, vertical);
        }

        public virtual bool SetPositionAndSize(IEnumerable<MultiDisplayUnitID> unitIDs, int hPosition, int vPosition, int hSize, int vSize)
        {
            // The same seeming position and size go to every listed unit, and each unit's own
            // monitor turns them into different actual values.
            VideoPosition position = new VideoPosition(hPosition, vPosition);
            VideoSize size = new VideoSize(hSize, vSize);
            foreach (MultiDisplayUnitID unitID in unitIDs)
            {
                this.SetPositionAndSize(unitID, position, size);
            }
            // Returns true after the loop, whatever the per-unit calls returned.
            return true;
        }

        /// <summary>
        /// 見かけ上のポジションとサイズを保ったまま、実際のポジションとサイズを再設定する
        /// </summary>
        public virtual bool SetPositionAndSizeKeepSeeming()
        {
            if (!this.SetPositionAndSizeKeepSeeming(this.Group.UnitIDs))
            {
                return false;
            }
            return true;
        }

        public virtual bool SetPositionAndSizeKeepSeeming(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            foreach (MultiDisplayUnitID unitID in unitIDs)
            {
                // Stops at the first unit that fails, so units later in the sequence keep their
                // previous actual values.
                if (!this.SetPositionAndSizeKeepSeeming(unitID))
                {
                    return false;
                }

            }
            return true;
        }

        private void Initialize()
        {
            foreach (MultiDisplayUnitID id in this.Group.UnitIDs)
            {
                VideoPosition seemingPosition = this.GetSeemingPosition(id);
                VideoSize seemingSize = this.GetSeemingSize(id);
                SeemingVideoWallSetting seeming = new SeemingVideoWallSetting(id, seemingPosition, seemingSize);
                this.SeemingVideoWalSettings.Add(seeming);
            }
        }

        public virtual bool SetPositionAndSize(MultiDisplayUnitID unitID, VideoPosition outputPosition, VideoSize outputSize)
        {
            // The seeming value is stored before the conversion and send. It therefore stays
            // recorded even when the send below returns false, and a later keep-seeming call
            // resends it.
            this.SeemingVideoWalSettings.Add(new SeemingVideoWallSetting(unitID, outputPosition, outputSize));
            VideoPosition position = this.GetActuallyPosition(unitID, outputPosition);
            VideoSize size = this.GetActuallySize(unitID, outputSize);
            try
            {
                // Update takes the size before the position. Only ArgumentException and
                // IOException become false; any other exception propagates to the caller.
                this.Command.Update(unitID, size, position);
            }
            catch (ArgumentException ex)
            {
                return false;
            }
            catch (System.IO.IOException ex)
            {
                return false;
            }
            return true;
        }

        public virtual bool SetPositionAndSizeKeepSeeming(MultiDisplayUnitID unitID)
        {
            string id = unitID.ID;
            // Throws KeyNotFoundException for a unit that was not in the group at construction and
            // has not been set since. Resending re-adds the same setting, which leaves the store
            // unchanged.
            SeemingVideoWallSetting seeming = this.SeemingVideoWalSettings.Search(id);
            return this.SetPositionAndSize(unitID, seeming.Position, seeming.Size);
        }

        protected virtual VideoPosition GetSeemingPosition(MultiDisplayUnitID unitID)
        {
            return this.VideoWallQueryService.GetVideoWallPosition(unitID);
        }

        protected virtual VideoSize GetSeemingSize(MultiDisplayUnitID unitID)
        {
            return this.VideoWallQueryService.GetVideoWallSize(unitID);
        }

        private VideoPosition CaluculateSeemingPosition(MultiDisplayUnitID unitID, VideoPosition outputPosition)
        {
            // The unit's monitor is looked up in the group by its ID string, and it converts an
            // actual position into video wall coordinates at the current Scale.
            return this.Group.Monitors.Search(unitID.ID).TransformActuallyPositionToPositionAsVideoWall(outputPosition, Scale);
        }

        // bezelを取り除く
        private VideoSize CaluculateSeemingSize(MultiDisplayUnitID unitID, VideoSize outputSize)
        {
            return this.Group.Monitors.Search(unitID.ID).GetBaseSizeRemovedBezel(outputSize, Scale);
        }

        private VideoPosition GetActuallyPosition(MultiDisplayUnitID unitID, VideoPosition outputPosition)
        {
            // GetActuallyPosition and GetActuallySize run the seeming conversions in the other
            // direction, adding the bezel back for sizes.
            return this.Group.Monitors.Search(unitID.ID).TransformPositionAsVideoWallToActuallyPosition(outputPosition, Scale);
        }

        private VideoSize GetActuallySize(MultiDisplayUnitID unitID, VideoSize outputSize)
        {
            return this.Group.Monitors.Search(unitID.ID).GetBaseSizeAddedBezel(outputSize, Scale);
        }

        private VideoPosition GetMaximumVideoRectanglePosition(MultiDisplayUnitID unitID)
        {
            // The upper rectangle bound is the group's Horizontal and Vertical values times Scale.
            // Horizontal 3 and Vertical 2 at Scale 1000 give 3000 by 2000, for both position and
            // size.
            int horizontal = this.Group.Horizontal * this.Scale;
            int vertical = this.Group.Vertical * this.Scale;
            return new VideoPosition(horizontal, vertical);
        }

        private VideoPosition GetMinimumVideoRectanglePosition(MultiDisplayUnitID unitID)
        {
            int horizontal = this.Group.Horizontal * -1 * this.Scale;
            int vertical = this.Group.Vertical * -1 * this.Scale;
            return new VideoPosition(horizontal, vertical);
        }

        private VideoSize GetMaximumVideoRectangleSize(MultiDisplayUnitID unitID)
        {
            int horizontal = this.Group.Horizontal * this.Scale;
            int vertical = this.Group.Vertical * this.Scale;
            return new VideoSize(horizontal, vertical);
        }

        private VideoSize GetMinimumVideoRectangleSize(MultiDisplayUnitID unitID)
        {
            // Multiplication runs before the integer division, so a Horizontal of 3 at Scale 1000
            // gives 3000 / 5 = 600.
            int horizontal = this.Group.Horizontal * this.Scale/5;
            int vertical = this.Group.Vertical * this.Scale/5;
            return new VideoSize(horizontal, vertical);
        }

        private IVideoPositionAndVideoSizeCommand2 GetCommand2(VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            // The types are tested in this order and the first match decides the command. Any
            // other configurator type throws NotImplementedException, which aborts the
            // constructor.
            if (videoWallConfiguratorObject is LANLARELSeriesMultiObject)
            {
                return new LANLARELSeriesVideoPositionAndVideoSizeCommand2(videoWallConfiguratorObject);
            }
            if(videoWallConfiguratorObject is FDX2SeriesObject)
            {
                return new FDX2SeriesVideoPositionAndVideoSizeCommand2(videoWallConfiguratorObject);
            }

            throw new NotImplementedException();
        }
    }
}
