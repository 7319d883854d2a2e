/*
 * Carries out the wall-group context menu actions for FDX2-series hardware: writing the output
 * aspect to the selected units, auto-linking free units into the group, clearing linked positions
 * and switching the aspect mode. The menu strip supplies the group and the selected unit IDs. The
 * series object supplies all units, the existing groups and the settings backend. Both the query
 * creator and the updater creator are built once in the constructor from that same series object.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesVideoWallGroupContextMenuController : IVideoWallGroupContextMenuController
    {
        private FDX2SeriesObject FDX2SeriesObject { get; set; }

        private IVideoWallGroupContextMenuStrip ContextMenuStrip { get; set; }

        private FDX2SeriesVideoWallPanel VideoWallPanel { get; set; }

        private ProductModelSettingUpdaterCreator ProductModelSettingUpdaterCreator { get; set; }

        private ProductModelSettingQueryCreator ProductModelSettingQueryCreator { get; set; }

        /// <summary>
        /// Returns null when no menu strip was given. AutoLink, ClearLinkedID and UpdateAspectMode
        /// dereference it directly, so they would then throw NullReferenceException.
        /// </summary>
        private MultiDisplayGroup Group
        {
            get
            {
                if (this.ContextMenuStrip == null)
                {
                    return null;
                }
                return this.ContextMenuStrip.Group;
            }
        }

        public FDX2SeriesVideoWallGroupContextMenuController(IVideoWallGroupContextMenuStrip contextMenuStrip, FDX2SeriesVideoWallPanel videoWallPanel, FDX2SeriesObject fdx2SeriesObject)
        {
            this.ContextMenuStrip = contextMenuStrip;
            this.VideoWallPanel = videoWallPanel;
            this.FDX2SeriesObject = fdx2SeriesObject;
            this.ProductModelSettingQueryCreator = new ProductModelSettingQueryCreator(this.FDX2SeriesObject);
            this.ProductModelSettingUpdaterCreator = new ProductModelSettingUpdaterCreator(this.FDX2SeriesObject);
        }

        public void SetOutputAspect(int outputAspect)
        {
            // One updater for the output aspect-ratio setting serves all selected units. Each call
            // addresses a unit by product ID plus output channel, so two selected channels on one
            // product get two separate updates.
            ProductModelSettingUpdater productModelSettingUpdater = this.ProductModelSettingUpdaterCreator.GetUpdater("OUTPUT_IMAGE,ASPECT_RATIO");
            foreach (MultiDisplayUnitID multiDisplayUnitID in this.ContextMenuStrip.MultiDisplayUnitIDs)
            {
                string id = FDX2SeriesPath.ExtractProductID(multiDisplayUnitID.ID);
                productModelSettingUpdater.Update(id, multiDisplayUnitID.IDTOutputChannelInFDX2Series(), outputAspect);
            }
        }

        public void AutoLink()
        {
            // Existing tags are cleared first so that units linked by an earlier run don't stay
            // linked next to the new set.
            this.Group.Monitors.ClearTagAll();
            List<MultiDisplayUnitID> linkTargetIDs = new List<MultiDisplayUnitID>();
            BoardValidater boardValidater = new BoardValidater(this.FDX2SeriesObject.UnitIDs.ToList<MultiDisplayUnitID>(), this.ProductModelSettingQueryCreator);
            foreach (MultiDisplayUnitID multiDisplayUnitID in this.FDX2SeriesObject.UnitIDs)
            {
                int outputChannel = multiDisplayUnitID.IDTOutputChannelInFDX2Series();
                // A unit qualifies only when the validator finds both a scan converter slot board
                // and the output channel for its channel, and its ID is not already in
                // MultiDisplayGroups.
                if (boardValidater.HasScanConverterSlotBoard(outputChannel) && boardValidater.HasOutputChannel(outputChannel) && !this.FDX2SeriesObject.MultiDisplayGroups.Contains(multiDisplayUnitID.ID))
                {
                    linkTargetIDs.Add(multiDisplayUnitID);
                }
            }
            this.Group.Monitors.LinkTags(linkTargetIDs);
            this.VideoWallPanel.UpdateVideoWall();
        }

        public void ClearLinkedID(ReadOnlyCollection<VideoWallPictureBoxPosition> positions)
        {
            foreach (VideoWallPictureBoxPosition videoWallPictureBoxPosition in positions)
            {
                MultiDisplayUnitID id = videoWallPictureBoxPosition.ID;
                if (id != null)
                {
                    this.Group.Clear(id.ID);
                }
            }
        }

        public void UpdateAspectMode(int aspectMode)
        {
            // 0 selects KeepAspect, and any other value, such as 1 or -1, selects Full.
            this.Group.AspectMode = ((aspectMode == 0) ? VideoWallAspectMode.KeepAspect : VideoWallAspectMode.Full);
        }
    }
}
