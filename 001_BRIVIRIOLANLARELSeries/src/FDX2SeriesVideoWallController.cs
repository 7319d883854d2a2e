/*
 * Wraps one video wall panel and applies changes to that panel's display group. Group-level
 * changes go through an updater that the constructor builds from the series object and rectangle
 * manager, and it always gets the panel's group as read at call time. The methods that open the
 * settings, sync and multi-window dialogs first require at least one unit ID. Only the unit
 * settings dialog receives those IDs. The other dialogs get the series object, and the common
 * settings dialog also gets the group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesVideoWallController
    {
        private FDX2SeriesVideoWallPanel Control
        {
            get;
            set;
        }

        private FDX2SeriesMultiDisplayGroupUpdater Updater
        {
            get;
            set;
        }

        private FDX2SeriesObject FDX2SeriesObject
        {
            get;
            set;
        }

        /// <summary>
        /// The group is read from the panel on every access, so a panel whose group changes is
        /// picked up. A null panel makes every group-dependent call throw
        /// InvalidOperationException.
        /// </summary>
        private MultiDisplayGroup Group
        {
            get
            {
                if (this.Control == null)
                {
                    throw new InvalidOperationException();
                }

                return this.Control.Group;
            }
        }

        /// <summary>
        /// The same series object goes to the updater and is kept for the dialogs, so both work on
        /// one device object.
        /// </summary>
        public FDX2SeriesVideoWallController(FDX2SeriesVideoWallPanel control, FDX2SeriesObject fdx2SeriesObject, VideoWallCreatorRectangleManager manager)
        {
            this.Control = control;
            this.Updater = new FDX2SeriesMultiDisplayGroupUpdater(fdx2SeriesObject, manager);
            this.FDX2SeriesObject = fdx2SeriesObject;
        }

        public void UpdateVideoWall(MultiDisplayUnitID id, VideoWallPosition position, FDX2SeriesVideoWallCommonParameter videoWallCommonParameter)
        {
            this.Updater.Update(id, position, this.Group, videoWallCommonParameter);
        }

        public void UpdateTestPattern(int testPattern)
        {
            this.Updater.UpdateTestPattern(this.Group, testPattern);
        }

        public void ChangeVideoWallTypeToGroup(int horizontalCount, int verticalCount)
        {
            // A panel with no group yet makes this a no-op. A null panel still throws from the
            // Group getter.
            if (this.Group == null)
            {
                return;
            }

            // The counts are columns and rows. For example, 4 and 2 ask for a 4-wide, 2-high
            // monitor grid.
            this.Group.Monitors.Resize(horizontalCount, verticalCount);
        }

        public void ApplyOneDisplayOneVideoOutput()
        {
            this.Updater.ApplyOneDisplayOneVideoOutput(this.Group);
        }

        public void ApplyMultiDisplayOneVideoOutput()
        {
            this.Updater.ApplyMultiDisplayOneVideoOutput(this.Group);
        }

        public bool OpenUnitSettingForm(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            // Count() enumerates the whole sequence. An empty selection throws before any dialog
            // opens.
            if (unitIDs.Count() < 1)
            {
                throw new ArgumentException();
            }

            // The dialog's bool result is passed straight back to the caller.
            return FDX2SeriesUnitSettingsForm.ShowDialog(unitIDs, this.FDX2SeriesObject);
        }

        public void OpenVideoWallCommonSettingForm(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            if (unitIDs.Count() < 1)
            {
                throw new ArgumentException();
            }

            // The IDs are only checked here. The dialog works on the whole group.
            FDX2SeriesVideoWallCommonSettingsForm.ShowDialog(this.FDX2SeriesObject, this.Group);
        }

        public void OpenVideoSyncForm(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            if (unitIDs.Count() < 1)
            {
                throw new ArgumentException();
            }

            FDX2SeriesVideoSyncForm.ShowDialog(this.FDX2SeriesObject);
        }

        public void OpenMultiWindowForm(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            if (unitIDs.Count() < 1)
            {
                throw new ArgumentException();
            }

            CombinationVideoForm.ShowDialog(this.FDX2SeriesObject);
        }
    }
}
