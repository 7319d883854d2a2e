/*
 * Applies video-wall settings to LANLAREL-series units in two steps per setting. First an APIData
 * message carrying a menu path and a value is dispatched to record the setting locally. Then, only
 * in Synchronize mode, a command is sent to the unit, and a failed send throws IOException after
 * the local dispatch has already happened. Wall type is swapped for vertical mounting before it is
 * recorded or sent, and rectangle sizes go through the rectangle manager. Rotation and test
 * pattern use path index 1.
 */
using BRIVIRIO.IO;
using BRIVIRIOAsidePath = BRIVIRIO.BRIVIRIOAsidePath;
using System;

namespace BRIVIRIO.LANLARELSeries
{
    public class LANLARELSeriesVideoWallUnitsUpdater
    {
        /// <summary>
        /// Taken from the multi object in the constructor; every Dispatch and Update helper posts
        /// its APIData through it.
        /// </summary>
        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private LANLARELSeriesMultiObject LANLARELSeriesObject { get; set; }

        private VideoWallCreatorRectangleManager VideoWallRectangleManager { get; set; }

        public LANLARELSeriesVideoWallUnitsUpdater(LANLARELSeriesMultiObject lanlarelSeriesObject, VideoWallCreatorRectangleManager manager)
        {
            LANLARELSeriesObject = lanlarelSeriesObject;
            Dispatcher = lanlarelSeriesObject.Dispatcher;
            VideoWallRectangleManager = manager;
        }
        
        /// <summary>
        ///  ビデオウォールの設定ダイアログから、ビデオ設定の内容をプロダクトに適用していく
        /// </summary>
        public void UpdateVideoWallSettingToUnitsInGroup(MultiDisplayUnitID id, VideoWallPosition position, MultiDisplayGroup group, LANLARELSeriesVideoWallCommonParameter videoWallCommonParameter)
        {
            // Type is swapped here for vertical mounting; the position is used as given.
            UpdateVideoWallTypeAndVideoWallPosition(id, videoWallCommonParameter.Type, position, videoWallCommonParameter.IsVerticalMounting);
            // Mounting rotates the monitors of the whole group, not only the monitor of id.
            UpdateMonitorMounting(id.ID, group, videoWallCommonParameter.IsVerticalMounting);
            UpdateTestPattern(id.ID, videoWallCommonParameter.TestPattern);
            // Rectangle size uses the dialog's Type before any mounting swap, so 3x2 gives 3000 by
            // 2000 either way.
            UpdateVideoPositionAndSize(id, group, videoWallCommonParameter.Type, videoWallCommonParameter.IsVerticalMounting);
            // Runs last and acts only in Synchronize mode, reading the unit's remote control start
            // status after the sends.
            GetRemoteControlStartStatus(id.ID);
        }

        /// <summary>
        /// Every unit becomes its own 1x1 wall at position (1,1); the swap for vertical mounting
        /// leaves 1x1 unchanged.
        /// </summary>
        public void ApplyOneDisplayOneVideoOutput(MultiDisplayGroup group, bool isVerticalMounting)
        {
            foreach (MultiDisplayUnitID unitID in group.UnitIDs)
            {
                var type = new VideoWallType(1, 1);
                var position = new VideoWallPosition(1, 1);
                UpdateVideoWallTypeAndVideoWallPosition(unitID, type, position, isVerticalMounting);
                UpdateVideoPositionAndSize(unitID, group, type, isVerticalMounting, true);
            }
        }

        /// <summary>
        /// All units share the group grid: a 3x2 group with vertical mounting records and sends 2x3
        /// to each unit, while each unit keeps its own monitor position.
        /// </summary>
        public void ApplyMultiDisplayOneVideoOutput(MultiDisplayGroup group, bool isVerticalMounting)
        {
            int horizontal = group.Horizontal;
            int vertical = group.Vertical;

            var type = new VideoWallType(horizontal, vertical);

            foreach (MultiDisplayUnitID unitID in group.UnitIDs)
            {
                VideoWallPosition position = group.Monitors.Search(unitID.ID).Position;
                UpdateVideoWallTypeAndVideoWallPosition(unitID, type, position, isVerticalMounting);
                UpdateVideoPositionAndSize(unitID, group, type, isVerticalMounting);
            }
        }

        /// <summary>
        /// Monitor IDs are used as product IDs. Each gets its own dispatch and send, so a failed
        /// send stops the loop before the remaining units.
        /// </summary>
        public void UpdateExternalSync(MultiDisplayGroup group, int externalSync)
        {
            foreach (string productID in group.MonitorIDs)
            {
                UpdateExternalSync(productID, externalSync);
            }
        }

        /// <summary>
        /// Dispatch comes before send, so the local model holds the new value even when the send
        /// throws.
        /// </summary>
        public void UpdateExternalSync(string productID, int externalSync)
        {
            DispatchExternalSync(productID, externalSync);
            SendExternalSync(productID, externalSync);
        }

        private void DispatchExternalSync(string productID, int externalSync)
        {
            // Recorded under productID and VideoWallMenu.ExternalSync, with no index segment.
            var data = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(productID, VideoWallMenu.ExternalSync), externalSync);
            Dispatcher.Dispatch(data);
        }

        public void UpdateMonitorMounting(MultiDisplayGroup group, bool isVerticalMounting)
        {
            foreach (string productID in group.MonitorIDs)
            {
                UpdateMonitorMounting(productID, group, isVerticalMounting);
            }            
        }

        public void UpdateMonitorMounting(string productID, MultiDisplayGroup group, bool isVerticalMounting)
        {
            // Deg90 for vertical mounting, Deg0 otherwise.
            var mounthing = isVerticalMounting ? Rotate.Deg90 : Rotate.Deg0;
            // Rotates the group's monitors on every call, so the group overload applies the same
            // rotation once per monitor ID.
            group.Monitors.Rotate(mounthing);
            DispatchMonitorMounting(productID, isVerticalMounting);
            SendMonitorMounting(productID, mounthing);
        }

        public void DispatchMonitorMounting(string productID, bool isVerticalMounting)
        {
            var mounthing = isVerticalMounting ? Rotate.Deg90 : Rotate.Deg0;
            // Recorded at path index 1 as the Rotate value, recomputed here from the boolean.
            var data = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(productID, OutputTimingMenu.OutputRotate, 1), mounthing);
            Dispatcher.Dispatch(data);
        }

        public void UpdateTestPattern(MultiDisplayGroup group, int testPattern)
        {
            foreach (string productID in group.MonitorIDs)
            {
                UpdateTestPattern(productID, testPattern);
            }
        }

        /// <summary>
        /// Same dispatch-then-send order as the external sync update.
        /// </summary>
        public void UpdateTestPattern(string productID, int testPattern)
        {
            DispatchTestPattern(productID, testPattern);
            SendTestPattern(productID, testPattern);
        }

        public void DispatchTestPattern(string productID, int testPattern)
        {
            // The test pattern is also recorded at path index 1.
            var data = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(productID, OutputTimingMenu.TestPattern, 1), testPattern);
            Dispatcher.Dispatch(data);
        }

        /// <summary>
        /// Type and position are dispatched as two separate messages but sent as one combined
        /// command, all using realType, so local state and unit agree.
        /// </summary>
        private void UpdateVideoWallTypeAndVideoWallPosition(MultiDisplayUnitID id, VideoWallType type, VideoWallPosition position, bool isVerticalMounting)
        {
            VideoWallType realType = GetVideoWallTypeInMounthing(type, isVerticalMounting);
            UpdateVideoWallType(id.ID, realType);
            UpdateVideoWallPosition(id.ID, position);
            SendVideoWallTypeAndPositionCommand(id.ID, realType, position);
        }

        private void UpdateVideoWallType(string productID, VideoWallType type)
        {
            var data = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(productID, VideoWallMenu.VideoWallType), type);
            Dispatcher.Dispatch(data);
        }

        private void UpdateVideoWallPosition(string productID, VideoWallPosition position)
        {
            var data = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(productID, VideoWallMenu.VideoWallPosition), position);
            Dispatcher.Dispatch(data);
        }

        private void SendVideoWallTypeAndPositionCommand(string productID, VideoWallType type, VideoWallPosition position)
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return;
            }

            // The command is built for ProductModel.LANLAREL_01UHD.
            string command = VideoWallTypeAndPositionCommand.CreateSendCommand(ProductModel.LANLAREL_01UHD, type, position);

            // A failed send raises IOException with no message, and the dispatches above are not
            // undone.
            if (LANLARELSeriesObject.Clients.SendToUnit(productID, command).IsSuccess == false)
            {
                throw new System.IO.IOException();
            }
        }


        /// <summary>
        /// Size is 1000 per cell of the given type, so 2x3 gives 2000 by 3000. There is no 12SDI
        /// scale here, and the position is always VideoPosition.Empty.
        /// </summary>
        private void UpdateVideoPositionAndSize(MultiDisplayUnitID id, MultiDisplayGroup group, VideoWallType type, bool isVerticalMounting = false, bool isOneDisplayOneOutput = false)
        {
            MultiDisplayMonitor monitor = group.Monitors.Search(id.ID);

            var path = BRIVIRIOAsidePath.CreatePath(new[] { id.ID, ProductModelMenu.VideoWall.ToID(), VideoWallMenu.VideoSize.ToID() });

            var size = new VideoSize(1000 * type.Horizontal, 1000 * type.Vertical);
            var position = VideoPosition.Empty;

            VideoWallRectangleManager.CreateUpdater().SetPositionAndSize(id, position, size);
        }



        /// <summary>
        /// The group variants send one command to every monitor ID through a single SendToUnits
        /// call.
        /// </summary>
        private void SendMonitorMounting(MultiDisplayGroup group, Rotate mounthingDegree)
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return;
            }

            string command = OutputRotateCommand.CreateSendCommand(mounthingDegree);

            if (LANLARELSeriesObject.Clients.SendToUnits(group.MonitorIDs, command).IsSuccess == false)
            {
                throw new System.IO.IOException();
            }
        }


        private void SendExternalSync(MultiDisplayGroup group, int externalSync)
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return;
            }

            string command = ExternalSyncCommand.CreateSendCommand(ProductModel.LANLAREL_01UHD, externalSync);

            if (LANLARELSeriesObject.Clients.SendToUnits(group.MonitorIDs, command).IsSuccess == false)
            {
                throw new System.IO.IOException();
            }
        }

        private void SendTestPattern(MultiDisplayGroup group, int testPattern)
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return;
            }

            string command = TestPatternCommand.CreateSendCommand(testPattern);

            if (LANLARELSeriesObject.Clients.SendToUnits(group.MonitorIDs, command).IsSuccess == false)
            {
                throw new System.IO.IOException();
            }
        }
        /// <summary>
        /// The per-product variants address the single client looked up by product ID.
        /// </summary>
        private void SendMonitorMounting(string productID, Rotate mounthingDegree)
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return;
            }

            string command = OutputRotateCommand.CreateSendCommand(mounthingDegree);

            if (LANLARELSeriesObject.Clients[productID].SendToUnit(command).IsSuccess == false)
            {
                throw new System.IO.IOException();
            }
        }


        private void SendExternalSync(string productID, int externalSync)
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return;
            }

            string command = ExternalSyncCommand.CreateSendCommand(ProductModel.LANLAREL_01UHD, externalSync);

            if (LANLARELSeriesObject.Clients[productID].SendToUnit(command).IsSuccess == false)
            {
                throw new System.IO.IOException();
            }
        }

        private void SendTestPattern(string productID, int testPattern)
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return;
            }

            string command = TestPatternCommand.CreateSendCommand(testPattern);

            if (LANLARELSeriesObject.Clients[productID].SendToUnit(command).IsSuccess == false)
            {
                throw new System.IO.IOException();
            }
        }

        /// <summary>
        /// Acts only in Synchronize mode; it builds a new status client on each call and asks the
        /// unit once.
        /// </summary>
        private void GetRemoteControlStartStatus(string productID)
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return ;
            }

            var updater = new LANLARELSeriesGetRemoteControlStartStatusClient(LANLARELSeriesObject, productID);

            updater.GetStatusFromUnit();

        }



        /// <summary>
        /// Swaps the axes for vertical mounting, so 3x2 becomes 2x3. A new VideoWallType is
        /// returned in both cases and baseType is left untouched.
        /// </summary>
        private VideoWallType GetVideoWallTypeInMounthing(VideoWallType baseType, bool isVerticalMounting)
        {
            VideoWallType actualVideoWallType = null;
            if (isVerticalMounting == false)
            {
                actualVideoWallType = new VideoWallType(baseType.Horizontal, baseType.Vertical);
            }
            else
            {
                actualVideoWallType = new VideoWallType(baseType.Vertical, baseType.Horizontal);
            }

            return actualVideoWallType;
        }
    }


}
