/*
 * Checks the video wall groups of a connected unit against two layout rules. First, no group may
 * contain an output whose board number is lower than that of its monitor at [1, 1]. Second, within
 * each four-channel slot that has a scan converter board, every grouped channel must belong to the
 * same group. Both checks return false at the first violation. The slot check requires the
 * configurator object to be an FDX2SeriesObject whose unit is loaded.
 */
using System;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesVideoWallGroupValidater
    {
        private VideoWallConfiguratorObject VideoWallConfiguratorObject { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }
        public FDX2SeriesVideoWallGroupValidater(VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            this.VideoWallConfiguratorObject = videoWallConfiguratorObject;
            this.QueryCreator = new ProductModelSettingQueryCreator(this.VideoWallConfiguratorObject);
        }

        public bool ValidateNotContainsOutputChannelsOfLowChannelNumberAsH1V1Channel()
        {
            foreach (var group in this.VideoWallConfiguratorObject.MultiDisplayGroups)
            {
                if (!this.ValidateNotContainsOutputChannelsOfLowChannelNumberAsH1V1Channel(group))
                {
                    return false;
                }
            }
            return true;
        }
        public bool ValidateNotContainsOutputChannelsOfLowChannelNumberAsH1V1Channel(MultiDisplayGroup videoWallGroup)
        {
            // A group with incomplete links fails outright, so a single unfinished group makes the
            // all-groups check return false.
            if (!videoWallGroup.LinkComplete)
            {
                return false;
            }
            // The reference board number comes from the monitor at index [1, 1]. A unit on an
            // equal or higher board number passes.
            var h1V1OutputChannel = BoadMath.GetBoardNumber(videoWallGroup.Monitors[1, 1].Tag.IDTOutputChannelInFDX2Series());
            foreach (var unitID in videoWallGroup.UnitIDs)
            {
                var outputChannel = BoadMath.GetBoardNumber(unitID.IDTOutputChannelInFDX2Series());
                if (outputChannel < h1V1OutputChannel)
                {
                    return false;
                }
            }
            return true;

        }


        public bool ValidateNotContainsOutputChannelsInSameSlotBoardByVariousVideoWall()
        {
            var model = ((FDX2SeriesObject)this.VideoWallConfiguratorObject).Unit.ProductModel;
            var productID = ((FDX2SeriesObject)this.VideoWallConfiguratorObject).ProductID;
            // This is integer division, so 8 outputs give 2 slots. With 10 outputs, channels 9 and
            // 10 do not form a full slot and are not checked.
            int maxSlot = model.Output() / 4;
            var validater = new BoardValidater(this.VideoWallConfiguratorObject.UnitIDs.ToList(), this.QueryCreator);
            for (int i = 1; i <= maxSlot; i++)
            {
                // Slot i holds channels (i-1)*4+1 to i*4; for example, slot 2 covers channels 5
                // to 8.
                int outputChannel = (i - 1) * 4 + 1;
                // Slots without a scan converter board are skipped entirely.
                if (validater.HasScanConverterSlotBoard(outputChannel))
                {
                    MultiDisplayGroup selectedGroup = null;
                    for(int n = outputChannel;n<=outputChannel + 3;n++)
                    {
                        var path = FDX2SeriesPath.CreatePath(productID, n);
                        // Channels that belong to no group are ignored. Two grouped channels whose
                        // groups have different Names make the slot fail.
                        if (this.VideoWallConfiguratorObject.MultiDisplayGroups.Contains(path))
                        {
                            var currentGroup = this.VideoWallConfiguratorObject.MultiDisplayGroups.Search(path);
                            if (selectedGroup == null)
                            {
                                selectedGroup = currentGroup;
                            }
                            else if(selectedGroup.Name != currentGroup.Name) { 
                                return false;
                            }
                        }

                    }

                }
            }
            return true;
        }

    }
}
