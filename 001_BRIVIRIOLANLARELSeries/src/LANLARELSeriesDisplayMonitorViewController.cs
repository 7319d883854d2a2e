/*
 * Handles display-monitor actions for a set of units using the multi-object and rectangle manager
 * stored by Subscribe, which must run first because the other methods read them. It opens
 * unit-settings, front and bezel forms and applies aspect changes. Aspect changes always update
 * local state through the dispatcher and reach the units only in synchronize mode.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class LANLARELSeriesDisplayMonitorViewController
    {
        LANLARELSeriesMultiObject LANLARELSeriesObject { get; set; }

        VideoWallCreatorRectangleManager VideoWallRectangleManager { get; set; }

        public void Subscribe(LANLARELSeriesMultiObject lanlarelSeriesObject, VideoWallCreatorRectangleManager manager)
        {
            LANLARELSeriesObject = lanlarelSeriesObject;
            VideoWallRectangleManager = manager;
        }

        public bool OpenUnitSettingForm(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            // An empty unit list is rejected before any dialog opens; otherwise the settings
            // dialog's own result is returned.
            if (unitIDs.Count() < 1)
                throw new ArgumentException();

            return LANLARELSeriesUnitSettingsForm.ShowDialog(unitIDs, LANLARELSeriesObject);
        }

        /// <summary>
        /// 入力AspectをデバイスおよびDispatcherに送って
        /// MultiGroupのStatusを変えます
        /// </summary>
        public void SetInputAspect(IEnumerable<MultiDisplayUnitID> unitIDs, int inputAspect)
        {
            // Each unit gets its own dispatch keyed by its ID, so local status changes even when
            // the application is not synchronizing.
            foreach (var id in unitIDs)
            {
                // Dispatchを受けて状態を変える
                var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(id.ID, InputTimingMenu.InputAspect, 1), inputAspect);
                LANLARELSeriesObject.Dispatcher.Dispatch(apiData);
            }

            // Input AspectをUnitに送る
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = AspectCommand.CreateSetCommand(inputAspect);
                // One command built from the aspect value goes to all listed unit IDs in a single
                // send.
                LANLARELSeriesObject.Clients.SendToUnits(unitIDs.Select(s => s.ID), command);
            }
        }

        /// <summary>
        /// Output Aspectを DispatcherおよびDeviceに送って
        /// MultiGroupのStatusを変えます
        /// </summary>
        public void SetOutputAspect(IEnumerable<MultiDisplayUnitID> unitIDs, int outputAspect)
        {
            // Same two-stage flow as SetInputAspect: dispatch per unit, then send to devices only
            // in synchronize mode.
            foreach (var id in unitIDs)
            {
                // Dispatchを受けて状態を変える
                var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(id.ID, OutputTimingMenu.OutputAspect, 1), outputAspect);
                LANLARELSeriesObject.Dispatcher.Dispatch(apiData);
            }

            // Output Aspectを送る
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = OutputAspectCommand.CreateSendCommand(outputAspect);
                LANLARELSeriesObject.Clients.SendToUnits(unitIDs.Select(s => s.ID), command);
            }
        }

        /// <summary>
        /// Always reports true; the front form is shown as a child of parent and no result from it
        /// is passed back.
        /// </summary>
        public bool OpenFrontForm(IEnumerable<MultiDisplayUnitID> unitIDs, Form parent, string groupName)
        {
            FrontForm.ShowChildForm(parent, unitIDs, LANLARELSeriesObject, groupName, VideoWallRectangleManager);

            return true;
        }


        public bool OpenBezelForm(MultiDisplayGroup group, MultiDisplayMonitor monitor)
        {
            // The updater ties the bezel dialog's edits to this group and the stored multi-object;
            // true is returned whatever the dialog outcome.
            var updater = new VideoWallCreatorRectangleUpdater(group, LANLARELSeriesObject);

            BezelForm.ShowDialog(group, monitor, updater);
            return true;
        }
    }
}
