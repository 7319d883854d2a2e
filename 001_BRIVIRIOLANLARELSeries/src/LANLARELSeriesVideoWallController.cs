/*
 * Thin wrapper over LANLARELSeriesMultiDisplayGroupUpdater. Each public method forwards its
 * arguments together with the panel's group as read at call time. The updater is created once in
 * the constructor from the series object and the rectangle manager.
 */
using System;

namespace BRIVIRIO.LANLARELSeries
{
    public class LANLARELSeriesVideoWallController
    {
        private LANLARELSeriesVideoWallPanel Control { get; set; }

        private LANLARELSeriesMultiDisplayGroupUpdater Updater { get; set; }

        /// <summary>
        /// Throws InvalidOperationException when no panel was given, instead of returning null.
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

        public LANLARELSeriesVideoWallController(LANLARELSeriesVideoWallPanel control, LANLARELSeriesMultiObject lanlarelSeriesObject, VideoWallCreatorRectangleManager manager)
        {
            this.Control = control;
            this.Updater = new LANLARELSeriesMultiDisplayGroupUpdater(lanlarelSeriesObject, manager);
        }

        public void UpdateVideoWall(MultiDisplayUnitID id, VideoWallPosition position, LANLARELSeriesVideoWallCommonParameter videoWallCommonParameter)
        {
            this.Updater.Update(id, position, this.Group, videoWallCommonParameter);
        }

        public void UpdateExternalSync(int externalSync)
        {
            this.Updater.UpdateExternalSync(this.Group, externalSync);
        }

        public void UpdateMonitorMounting(bool isVerticalMounting)
        {
            // Reads the panel's group directly, so with no panel this throws
            // NullReferenceException rather than InvalidOperationException.
            this.Updater.UpdateMonitorMounting(this.Control.Group, isVerticalMounting);
        }

        public void UpdateTestPattern(int testPattern)
        {
            this.Updater.UpdateTestPattern(this.Group, testPattern);
        }

        public void ChangeVideoWallTypeToGroup(int horizontalCount, int verticalCount)
        {
            // When the panel has no group yet, the resize is skipped. The other methods pass a
            // null group on to the updater unchecked.
            if (this.Group == null)
            {
                return;
            }
            this.Group.Monitors.Resize(horizontalCount, verticalCount);
        }

        public void ApplyOneDisplayOneVideoOutput(bool isVerticalMounting)
        {
            this.Updater.ApplyOneDisplayOneVideoOutput(this.Group, isVerticalMounting);
        }

        public void ApplyMultiDisplayOneVideoOutput(bool isVerticalMounting)
        {
            this.Updater.ApplyMultiDisplayOneVideoOutput(this.Group, isVerticalMounting);
        }
    }
}
