/*
 * Applies the input video detect and HDCP enable settings to a fixed group of display units, and
 * reads both settings back. Each setter first dispatches one SET APIData per unit, then sends one
 * command to all units only when the application is in Synchronize mode. Each getter sends a get
 * command built for the current product model and returns the send's success flag.
 * GetInputSettingFromUnit chains the two getters and stops at the first failure.
 */
using BRIVIRIO;
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class LANLARELSeriesInputSettingController
    {
        Dispatcher Dispatcher { get; set; }

        List<MultiDisplayUnitID> UnitIDs { get; set; }

        ProductModelClientGroup Clients { get; set; }

        public LANLARELSeriesInputSettingController(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            // ToList takes a snapshot of the IDs, so every later call addresses the same units.
            UnitIDs = unitIDs.ToList();
            Dispatcher = lanlarelSeriesObject.Dispatcher;
            Clients = lanlarelSeriesObject.Clients;
        }
        /// <summary>
        /// The value is written to each unit's InputVideoDetect entry and sent through
        /// DetectTimeCommand. The send result is ignored, so the dispatched state stays even if the
        /// units reject it.
        /// </summary>
        public void SetInputDetect(int inputDetect)
        {
            foreach (var unitID in UnitIDs)
            {
                var model_serise_InputSettingMenu = BRIVIRIOAsidePath.CreatePath(unitID.ID, InputSettingMenu.InputVideoDetect,
                   AsideAction.SET);
                var data = new APIData(model_serise_InputSettingMenu, inputDetect);
                Dispatcher.Dispatch(data);
            }
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                var sendCommand = DetectTimeCommand.CreateSendCommand(inputDetect);
                Clients.SendToUnits(UnitIDs.Select(s => s.ID), sendCommand);
            }
        }
        /// <summary>
        /// Same sequence for HDCP enable: per-unit dispatch first, then one send to all units in
        /// Synchronize mode.
        /// </summary>
        public void SetHDCPEnabled(int hdcpEnable)
        {
            foreach (var unitID in UnitIDs)
            {
                var model_serise_InputSettingMenu = BRIVIRIOAsidePath.CreatePath(unitID.ID, InputSettingMenu.InputHDCPEnable,
                   AsideAction.SET);
                var data = new APIData(model_serise_InputSettingMenu, hdcpEnable);
                Dispatcher.Dispatch(data);
            }
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                var sendCommand = HDCPEnableCommand.CreateSendCommand(hdcpEnable);
                Clients.SendToUnits(UnitIDs.Select(s => s.ID), sendCommand);
            }
        }
        /// <summary>
        /// For example, if the detect query fails, the HDCP query is never sent and the result is
        /// false.
        /// </summary>
        public bool GetInputSettingFromUnit()
        {
            if (!GetInputDetectFromUnit())
                return false;
            if (!GetHDCPEnabledFromUnit())
                return false;
            return true;
        }
        public bool GetInputDetectFromUnit()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
                return false;
            // Every unit is queried as the currently selected product model, not a model tied to
            // each unit.
            var getCommand = DetectTimeCommand.CreateGetCommand(LANLARELSeriesMultiObject.CurrentProductModel);
            return Clients.SendToUnits(UnitIDs.Select(s => s.ID), getCommand).IsSuccess;
        }
        public bool GetHDCPEnabledFromUnit()
        {
            // Returns false without sending when not in Synchronize mode, which also makes
            // GetInputSettingFromUnit return false.
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
                return false;
            var getCommand = HDCPEnableCommand.CreateGetCommand(LANLARELSeriesMultiObject.CurrentProductModel);
            return Clients.SendToUnits(UnitIDs.Select(s => s.ID), getCommand).IsSuccess;
        }
    }
}
