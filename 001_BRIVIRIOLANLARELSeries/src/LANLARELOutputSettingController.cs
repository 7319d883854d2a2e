/*
 * Applies output settings (output mode, HDMI mode, HDCP mode, hot-plug-off mask, deep colour) to a
 * fixed group of display units and reads them back. Each setter first dispatches one SET APIData
 * per unit through the Dispatcher. Then, only in Synchronize mode, it sends one command addressed
 * to all units through the client group. Each getter sends a get command to all units and returns
 * only whether that send succeeded; outside Synchronize mode it returns false and sends nothing.
 * GetOutputSettingFromUnit runs the five getters in a fixed order.
 */
using BRIVIRIO;
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class LANLARELOutputSettingController
    {
        Dispatcher Dispatcher { get; set; }

        List<MultiDisplayUnitID> UnitIDs { get; set; }

        ProductModelClientGroup Clients { get; set; }

        public LANLARELOutputSettingController(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            // ToList takes a snapshot, so the source sequence is enumerated once here and later
            // changes to it do not reach this controller.
            UnitIDs = unitIDs.ToList();
            // The dispatcher and client group are read once from the multi object and reused by
            // every setter and getter.
            Dispatcher = lanlarelSeriesObject.Dispatcher;
            Clients = lanlarelSeriesObject.Clients;
        }
        /// <summary>
        /// The value is passed through without range checks. If the application is not in
        /// Synchronize mode, only the per-unit dispatch happens and nothing reaches the units. The
        /// send result is discarded, so a failed send still leaves the dispatched value in place.
        /// </summary>
        public void SetOutputMode(int outputModeValue)
        {
            foreach (var unitID in UnitIDs)
            {
                // Each path addresses one unit's OutputMode entry with the SET action, so the loop
                // yields one APIData per unit. For example, three unit IDs produce three
                // dispatches but only one network send below.
                var model_serise_OutputSettingMenu = BRIVIRIOAsidePath.CreatePath(unitID.ID, OutputSettingMenu.OutputMode,
                   AsideAction.SET);
                var data = new APIData(model_serise_OutputSettingMenu, outputModeValue);
                Dispatcher.Dispatch(data);
            }
            // The mode is read after the dispatch loop, so the dispatched state always changes
            // first and the device send follows only in Synchronize mode.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                var sendCommand = OutputModeCommand.CreateSendCommand(outputModeValue);
                // A single command carries the same value to every ID in the list rather than one
                // send per unit.
                Clients.SendToUnits(UnitIDs.Select(s => s.ID), sendCommand);
            }
        }
        /// <summary>
        /// Same dispatch-then-send sequence as SetOutputMode, targeting the OutputHDMIMode entry
        /// and HDMIModeCommand.
        /// </summary>
        public void SetHDMIMode(int hdmiMode)
        {
            foreach (var unitID in UnitIDs)
            {
                var model_serise_OutputSettingMenu = BRIVIRIOAsidePath.CreatePath(unitID.ID, OutputSettingMenu.OutputHDMIMode,
                   AsideAction.SET);
                var data = new APIData(model_serise_OutputSettingMenu, hdmiMode);
                Dispatcher.Dispatch(data);
            }
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                var sendCommand = HDMIModeCommand.CreateSendCommand(hdmiMode);
                Clients.SendToUnits(UnitIDs.Select(s => s.ID), sendCommand);
            }
        }
        /// <summary>
        /// The hdcpOutput value goes both to the OutputHDCPMode entry and to HDCPOutputCommand.
        /// </summary>
        public void SetHDCPMode(int hdcpOutput)
        {
            foreach (var unitID in UnitIDs)
            {
                var model_serise_OutputSettingMenu = BRIVIRIOAsidePath.CreatePath(unitID.ID, OutputSettingMenu.OutputHDCPMode,
                   AsideAction.SET);
                var data = new APIData(model_serise_OutputSettingMenu, hdcpOutput);
                Dispatcher.Dispatch(data);
            }
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                var sendCommand = HDCPOutputCommand.CreateSendCommand(hdcpOutput);
                Clients.SendToUnits(UnitIDs.Select(s => s.ID), sendCommand);
            }
        }
        /// <summary>
        /// The mask is forwarded as a plain int, and no bit checks are done here.
        /// </summary>
        public void SetHotPlugOffMask(int hotPlugOffMask)
        {
            foreach (var unitID in UnitIDs)
            {
                var model_serise_OutputSettingMenu = BRIVIRIOAsidePath.CreatePath(unitID.ID, OutputSettingMenu.HotPlugOffMask,
                   AsideAction.SET);
                var data = new APIData(model_serise_OutputSettingMenu, hotPlugOffMask);
                Dispatcher.Dispatch(data);
            }
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                var sendCommand = HotPlugOffMaskCommand.CreateSendCommand(hotPlugOffMask);
                Clients.SendToUnits(UnitIDs.Select(s => s.ID), sendCommand);
            }
        }
        /// <summary>
        /// Writes DeepColorOutput per unit, then sends DeepColorCommand in Synchronize mode.
        /// </summary>
        public void SetDeepColor(int deepColor)
        {
            foreach (var unitID in UnitIDs)
            {
                var model_serise_OutputSettingMenu = BRIVIRIOAsidePath.CreatePath(unitID.ID, OutputSettingMenu.DeepColorOutput,
                   AsideAction.SET);
                var data = new APIData(model_serise_OutputSettingMenu, deepColor);
                Dispatcher.Dispatch(data);
            }
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                var sendCommand = DeepColorCommand.CreateSendCommand(deepColor);
                Clients.SendToUnits(UnitIDs.Select(s => s.ID), sendCommand);
            }
        }

        /// <summary>
        /// The getters short-circuit in order. For example, if GetHDCPMode returns false,
        /// GetHotPlugOffMask and GetDeepColor are never sent and false is returned. Outside
        /// Synchronize mode, the first getter already returns false, so no command is sent at all.
        /// </summary>
        public bool GetOutputSettingFromUnit()
        {
            if (!GetOutputMode())
                return false;
            if (!GetHDMIMode())
                return false;
            if (!GetHDCPMode())
                return false;
            if (!GetHotPlugOffMask())
                return false;
            if (!GetDeepColor())
                return false;
            return true;
        }
        /// <summary>
        /// The method reports only the IsSuccess flag of the send. No received values are read or
        /// stored here.
        /// </summary>
        public bool GetOutputMode()
        {
            // Reading back needs live units, so this getter and the others below fail fast when
            // not in Synchronize mode.
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
                return false;
            // The get command is built for the product model currently selected on
            // LANLARELSeriesMultiObject, not one stored per unit, so every unit is queried as that
            // model.
            var getCommand = OutputModeCommand.CreateGetCommand(LANLARELSeriesMultiObject.CurrentProductModel);
            return Clients.SendToUnits(UnitIDs.Select(s => s.ID), getCommand).IsSuccess;
        }
        public bool GetHDMIMode()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
                return false;
            var getCommand = HDMIModeCommand.CreateGetCommand(LANLARELSeriesMultiObject.CurrentProductModel);
            return Clients.SendToUnits(UnitIDs.Select(s => s.ID), getCommand).IsSuccess;
        }
        public bool GetHDCPMode()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
                return false;
            var getCommand = HDCPOutputCommand.CreateGetCommand(LANLARELSeriesMultiObject.CurrentProductModel);
            return Clients.SendToUnits(UnitIDs.Select(s => s.ID), getCommand).IsSuccess;
        }
        public bool GetHotPlugOffMask()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
                return false;
            var getCommand = HotPlugOffMaskCommand.CreateGetCommand(LANLARELSeriesMultiObject.CurrentProductModel);
            return Clients.SendToUnits(UnitIDs.Select(s => s.ID), getCommand).IsSuccess;
        }
        public bool GetDeepColor()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
                return false;
            var getCommand = DeepColorCommand.CreateGetCommand(LANLARELSeriesMultiObject.CurrentProductModel);
            return Clients.SendToUnits(UnitIDs.Select(s => s.ID), getCommand).IsSuccess;
        }
    }
}
