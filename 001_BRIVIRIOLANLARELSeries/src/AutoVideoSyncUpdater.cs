/*
 * Keeps an FDX2 series unit's video sync settings in step with its multi-display groups: a video
 * sync mode for each output board and a video sync processing value for each output channel. The
 * constructor hooks both group change events to one handler. That handler writes nothing until
 * RunAuto(true) has been called, the groups report LinkComplete and both validator checks pass.
 * Each write pass walks the output boards four channels at a time and skips any board that
 * BoardValidater does not report as a scan converter slot board. For each remaining channel it
 * reads the wall position from the groups and turns it into the value sent to an updater looked up
 * by setting key.
 */
using System;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class AutoVideoSyncUpdater
    {
        private FDX2SeriesObject VideoWallConfiguratorObject { get; set; }

        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        private ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }

        private FDX2SeriesVideoWallGroupValidater VideoWallGroupValidater { get; set; }

        private bool IsAuto { get; set; }

        public AutoVideoSyncUpdater(VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            // The cast throws InvalidCastException for any other VideoWallConfiguratorObject kind,
            // so only FDX2 series objects can be passed in.
            VideoWallConfiguratorObject = (FDX2SeriesObject)videoWallConfiguratorObject;
            QueryCreator = new ProductModelSettingQueryCreator(VideoWallConfiguratorObject);
            UpdaterCreator = new ProductModelSettingUpdaterCreator(VideoWallConfiguratorObject);
            VideoWallGroupValidater = new FDX2SeriesVideoWallGroupValidater(VideoWallConfiguratorObject);

            // Both edits inside a group and adding or removing groups run the same full recompute
            // of every board and channel.
            VideoWallConfiguratorObject.MultiDisplayGroups.InnerTagChanged += AutoUpdate;
            VideoWallConfiguratorObject.MultiDisplayGroups.CollectionChanged += AutoUpdate;
        }

        public void RunAuto(bool isAuto)
        {
            IsAuto = isAuto;
        }

        private void AutoUpdate(object sender, EventArgs e)
        {
            AutoUpdate();
        }

        private void AutoUpdate()
        {
            // IsAuto starts false, so group edits made before RunAuto(true) change no setting.
            if (!IsAuto)
            {
                return;
            }

            if(!VideoWallConfiguratorObject.MultiDisplayGroups.LinkComplete)
            {
                return;
            }

            // If either validator check fails, the handler returns before any updater call, so
            // neither setting is written for any board in that run.
            if (!VideoWallGroupValidater.ValidateNotContainsOutputChannelsOfLowChannelNumberAsH1V1Channel())
            {
                return;
            }

            if (!VideoWallGroupValidater.ValidateNotContainsOutputChannelsInSameSlotBoardByVariousVideoWall())
            {
                return;
            }

            // Mode is written for every board before processing is written for any channel.
            UpdateAllVideoSyncMode();
            UpdateAllVieoSyncProcessing();
        }

        public void UpdateAllVideoSyncMode()
        {
            var updater = UpdaterCreator.GetUpdater("OUTPUT_IMAGE,VIDEO_SYNC_MODE");
            var productModel = VideoWallConfiguratorObject.Unit.ProductModel;
            var productID = VideoWallConfiguratorObject.ProductID;

            // Integer division drops a partial board: an Output() of 16 gives boards 1 to 4, and
            // 18 would also give 4.
            int boardNumberLength = productModel.Output() / 4;
            var validater = new BoardValidater(VideoWallConfiguratorObject.UnitIDs.ToList(), QueryCreator);

            for (int boardNumber = 1; boardNumber <= boardNumberLength; boardNumber ++)
            {
                // Board 3 starts at channel 9 and covers channels 9 to 12;
                // HasScanConverterSlotBoard is asked about that first channel.
                int slotBoard = (boardNumber - 1) * 4 + 1;
                if (!validater.HasScanConverterSlotBoard(slotBoard))
                {
                    continue;
                }

                var isContainedVideoWallBaseChannel = false;
                // When no channel on the board sits at (1, 1), this default of 1 is passed along
                // but GetNeedVideoSyncMode ignores it.
                var videoWallBaseChannel = 1;
                var isContainedVideoWallChannel = false;

                for (int channel = slotBoard; channel <= slotBoard + 3; channel ++)
                {
                    var videoWallPosition = GetVideoWallPosition(productID, channel);

                    // Position (1, 1) marks a wall's base channel. If several channels on one
                    // board are at (1, 1), the last one in channel order is kept.
                    if (videoWallPosition.Horizontal == 1 && videoWallPosition.Vertical == 1)
                    {
                        isContainedVideoWallBaseChannel = true;
                        videoWallBaseChannel = channel;
                    }
                    else if(0 < videoWallPosition.Horizontal
                         && 0 < videoWallPosition.Vertical)
                    {
                        isContainedVideoWallChannel = true;
                    }
                }

                var needVideoSyncMode = GetNeedVideoSyncMode(isContainedVideoWallBaseChannel, boardNumber, videoWallBaseChannel, isContainedVideoWallChannel);
                updater.Update(productID, boardNumber, new object[] { needVideoSyncMode });
            }
        }

        public void UpdateAllVieoSyncProcessing()
        {
            var updater = UpdaterCreator.GetUpdater("OUTPUT_IMAGE,VIDEO_SYNC_PROCESSING");
            var productModel = VideoWallConfiguratorObject.Unit.ProductModel;
            var productID = VideoWallConfiguratorObject.ProductID;

            int boardNumberLength = productModel.Output() / 4;
            var validater = new BoardValidater(VideoWallConfiguratorObject.UnitIDs.ToList(), QueryCreator);

            for (int boardNumber = 1; boardNumber <= boardNumberLength; boardNumber++)
            {
                int slotBoard = (boardNumber - 1) * 4 + 1;
                if (!validater.HasScanConverterSlotBoard(slotBoard))
                {
                    continue;
                }

                for (int channel = slotBoard; channel <= slotBoard + 3; channel++)
                {
                    var videoWallPosition = GetVideoWallPosition(productID, channel);
                    var needVideoSyncReceptionServer = GetNeedVideoSyncProeecessing(videoWallPosition);
                    // Unlike the mode, which is keyed by board number, processing is keyed by the
                    // absolute channel number.
                    updater.Update(productID, channel, new object[] { needVideoSyncReceptionServer });
                }
            }
        }

        /// <summary>
        /// The channel's place in the wall as the groups hold it, (0, 0) outside every group, as
        /// FDX2SeriesVideoWallUnitsUpdater sends it to the unit. The groups are read and not the
        /// stored wall type: a group change runs AutoUpdate before the units get the new wall.
        /// </summary>
        private VideoWallPosition GetVideoWallPosition(string productID, int channel)
        {
            var id = FDX2SeriesPath.CreatePath(productID, channel);
            var groups = VideoWallConfiguratorObject.MultiDisplayGroups;
            return groups.Contains(id) ? groups.Search(id).Monitors.Search(id).Position : new VideoWallPosition(0, 0);
        }

        /// <summary>
        /// Encodes a board's sync role: 0 if none of its channels is in a wall, 1 if some are but
        /// none is a base, otherwise 1 plus the base's place on the board, giving 2 to 5.
        /// </summary>
        private int GetNeedVideoSyncMode(bool isContainVideoSyncBaseChannel, int outputBoardNumber, int videoSyncBaseChannel, bool isContainVideoSyncChannel)
        {
            var needVideoSyncMode = 0;

            if (isContainVideoSyncBaseChannel)
            {
                var basedBoardStartChannel = (outputBoardNumber - 1) * 4;

                // Calculate to relative channel
                var containVideoSyncBaseChannel = videoSyncBaseChannel - basedBoardStartChannel;
                // Example: board 3 with its base at channel 10 gives a start of 8, a relative
                // channel of 2 and a mode of 3.
                needVideoSyncMode = 1 + containVideoSyncBaseChannel;
            }
            else if (isContainVideoSyncChannel)
            {
                needVideoSyncMode = 1;
            }
            else
            {
                needVideoSyncMode = 0;
            }

            return needVideoSyncMode;
        }

        private int GetNeedVideoSyncProeecessing(VideoWallPosition videoWallPosition)
        {
            // A zero or negative coordinate on either axis counts as outside a wall, matching the
            // (0, 0) that GetVideoWallPosition returns for ungrouped channels.
            if (0 >= videoWallPosition.Horizontal ||
                0 >= videoWallPosition.Vertical)
            {
                return 0;
            }

            return 1;
        }
    }
}
