/*
 * Carries out the wall-group context menu actions for LANLAREL-series units: input aspect, output
 * aspect, auto-linking, clearing positions and the group aspect mode. Each aspect setter writes
 * one value per selected unit at the same path the matching aspect menu item reads back. AutoLink
 * registers a fresh unit ID for each product not yet in a group and links those IDs into the
 * current group.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Context-menu actions for a LANLAREL-series wall group; each change is stored first and then sent
    /// to the units in the synchronize mode.
    /// </summary>
    public class LANLARELSeriesVideoWallGroupContextMenuController : IVideoWallGroupContextMenuController
    {
        private LANLARELSeriesMultiObject LANLARELSeriesObject { get; set; }

        /// <summary>
        /// Captured once from the series object in the constructor. SetOutputAspect uses this
        /// stored reference, while SetInputAspect reads the series object's property at call time.
        /// </summary>
        private Dispatcher Dispatcher { get; set; }

        private IVideoWallGroupContextMenuStrip ContextMenuStrip { get; set; }

        private LANLARELSeriesVideoWallPanel VideoWallPanel { get; set; }

        /// <summary>
        /// Returns null when no menu strip was given. AutoLink, ClearLinkedID and UpdateAspectMode
        /// would then throw NullReferenceException.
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

        public LANLARELSeriesVideoWallGroupContextMenuController(IVideoWallGroupContextMenuStrip contextMenuStrip, LANLARELSeriesVideoWallPanel videoWallPanel, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            this.ContextMenuStrip = contextMenuStrip;
            this.VideoWallPanel = videoWallPanel;
            this.LANLARELSeriesObject = lanlarelSeriesObject;
            this.Dispatcher = this.LANLARELSeriesObject.Dispatcher;
        }

        /// <summary>
        /// Stores the input aspect for each selected unit and, in the synchronize mode only, sends
        /// one set command to all of them.
        /// </summary>
        public void SetInputAspect(int inputAspect)
        {
            foreach (MultiDisplayUnitID multiDisplayUnitID in this.ContextMenuStrip.MultiDisplayUnitIDs)
            {
                // The path is built from unit ID, InputAspect and 1. InputAspectToolStripMenuItem
                // reads this same path for a single selected unit, so the dispatched value becomes
                // that menu's mark.
                string path = BRIVIRIOAsidePath.CreatePath(new object[]
                {
                    multiDisplayUnitID.ID,
                    InputTimingMenu.InputAspect,
                    1
                });
                APIData data = new APIData(path, inputAspect);
                this.LANLARELSeriesObject.Dispatcher.Dispatch(data);
            }
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string message = AspectCommand.CreateSetCommand(inputAspect);
                ProductModelClientGroup clients = this.LANLARELSeriesObject.Clients;
                IEnumerable<string> source = from s in this.ContextMenuStrip.MultiDisplayUnitIDs
                                             select s.ID;
                clients.SendToUnits(source.ToArray<string>(), message);
            }
        }

        public void SetOutputAspect(int outputAspect)
        {
            foreach (MultiDisplayUnitID multiDisplayUnitID in this.ContextMenuStrip.MultiDisplayUnitIDs)
            {
                // The path is built from unit ID, OutputAspect and 1, which
                // OutputAspectToolStripMenuItem reads back for a single selected unit.
                string path = BRIVIRIOAsidePath.CreatePath(new object[]
                {
                    multiDisplayUnitID.ID,
                    OutputTimingMenu.OutputAspect,
                    1
                });
                APIData data = new APIData(path, outputAspect);
                this.Dispatcher.Dispatch(data);
            }
            // Outside synchronize mode nothing is sent to the units; only the dispatched data
            // changes.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string message = OutputAspectCommand.CreateSendCommand(outputAspect);
                ProductModelClientGroup clients = this.LANLARELSeriesObject.Clients;
                IEnumerable<string> source = from s in this.ContextMenuStrip.MultiDisplayUnitIDs
                                             select s.ID;
                clients.SendToUnits(source.ToArray<string>(), message);
            }
        }

        public void AutoLink()
        {
            this.Group.Monitors.ClearTagAll();
            List<MultiDisplayUnitID> linkTargetIDs = new List<MultiDisplayUnitID>();
            foreach (ProductInformation productInformation in this.LANLARELSeriesObject.ProductInformationGroup)
            {
                // Each product's host name is checked with ContainsIPAddress, and only products
                // not found there are linked.
                if (!this.LANLARELSeriesObject.MultiDisplayGroups.ContainsIPAddress(productInformation.HostName))
                {
                    // Each free product gets a new 32-hex-digit ID without hyphens. As a result,
                    // every run registers fresh unit IDs for products that are still unlinked.
                    string text = Guid.NewGuid().ToString("N");
                    this.LANLARELSeriesObject.AddUnitID(productInformation, text);
                    // The ID just added is looked up again to obtain the unit ID object that
                    // LinkTags takes.
                    MultiDisplayUnitID item = this.LANLARELSeriesObject.UnitIDs.Search(text);
                    linkTargetIDs.Add(item);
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
            // 0 selects KeepAspect, and any other value, for example 1, selects Full.
            this.Group.AspectMode = ((aspectMode == 0) ? VideoWallAspectMode.KeepAspect : VideoWallAspectMode.Full);
        }
    }
}
