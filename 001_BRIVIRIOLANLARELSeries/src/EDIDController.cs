/*
 * Pushes EDID settings (EDID data, deep color input, speaker and audio format) to a group of
 * display units and reads them back. Each setter first dispatches one APIData item per unit
 * through the Dispatcher. Only in Synchronize mode does it also send a matching command to all the
 * units at once through the client group. The getters and the copy call reach the units only in
 * Synchronize mode; in any other mode they return false or null without sending anything.
 * Dispatcher and Clients both come from the series object passed to the constructor.
 */
using BRIVIRIO.IO;
using System.Collections.Generic;
using System.Linq;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
    public class EDIDController
    {
        private Dispatcher Dispatcher { get; set; }

        private List<MultiDisplayUnitID> UnitIDs { get; set; }

        private ProductModelClientGroup Clients { get; set; }

        public EDIDController(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            // The IDs are copied into a list, so later changes to the caller's sequence do not
            // change which units are addressed; with an empty sequence the per-unit dispatch loops
            // do nothing.
            UnitIDs = unitIDs.ToList();
            Dispatcher = lanlarelSeriesObject.Dispatcher;
            Clients = lanlarelSeriesObject.Clients;
        }

        public void SetEDIDData(int edidData)
        {
            // Every unit gets this dispatch whatever the mode. The network send below is an extra
            // step taken only in Synchronize mode, so in any other mode the value reaches only the
            // Dispatcher.
            foreach (var unit in UnitIDs)
            {
                var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(unit.ID, EDIDMenu.EDIDData, 1), edidData);
                Dispatcher.Dispatch(apiData);
            }
            //コネクトモード時の処理
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                var cmd = EDIDDataCommand.CreateSendCommand(edidData);
                Clients.SendToUnits(UnitIDs.Select(s => s.ID), cmd);
            }
        }

        public void SetDeepColor(int deepColor)
        {
            foreach (var unit in UnitIDs)
            {
                var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(unit.ID, EDIDMenu.DeepColorInput, 1), deepColor);
                Dispatcher.Dispatch(apiData);
            }
            //コネクトモード時の処理
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                var cmd = DeepColorInputCommand.CreateSendCommand(deepColor);
                Clients.SendToUnits(UnitIDs.Select(s => s.ID), cmd);
            }
        }

        public void SetSpeaker(int speaker)
        {
            foreach (var unit in UnitIDs)
            {
                var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(unit.ID, EDIDMenu.Speaker, 1), speaker);
                Dispatcher.Dispatch(apiData);
            }
            //コネクトモード時の処理
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                var cmd = SpeakerCommand.CreateSendCommand(speaker);
                Clients.SendToUnits(UnitIDs.Select(s => s.ID), cmd);
            }
        }

        public void SetAudioFormat(int linearPCM, int dolbyDigital, int aac, int dolbyDigitalPlus, int dts, int dtsHD, int dolbyTrueHD)
        {
            // One AudioFormat instance is built from the seven flags and reused for every unit's
            // APIData and for the send command.
            AudioFormat audioFormat = new AudioFormat(linearPCM,
                                      dolbyDigital,
                                      aac,
                                      dolbyDigitalPlus,
                                      dts,
                                      dtsHD,
                                      dolbyTrueHD);
            foreach (var unit in UnitIDs)
            {
                var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(unit.ID, EDIDMenu.AudioFormat, 1), audioFormat);
                Dispatcher.Dispatch(apiData);
            }
            //コネクトモード時の処理
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                var cmd = AudioFormatCommand.CreateSendCommand(audioFormat);
                Clients.SendToUnits(UnitIDs.Select(s => s.ID), cmd);
            }
        }

        public AggregateMessageResult ExecutionEDIDCopy()
        {
            // The result stays null unless the mode is Synchronize, so callers must handle a null
            // result.
            AggregateMessageResult result = null;
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                var cmd = "@RME";
                result = Clients.SendToUnits(UnitIDs.Select(s => s.ID), cmd);
            }
            return result;
        }

        public bool GetStatus()
        {
            // The queries run in this order and stop at the first failure: if GetDeepColor fails,
            // the speaker and audio format queries are never sent. Outside Synchronize mode the
            // first check already returns false.
            if (!GetEDIDData()) return false;
            if (!GetDeepColor()) return false;
            if (!GetSpeaker()) return false;
            if (!GetAudioFormat()) return false;
            return true;
        }

        public bool GetEDIDData()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize) return false;
            // The get command is built for the LANLAREL_01UHD model, whatever the units in the
            // list are.
            var cmd = EDIDDataCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            return Clients.SendToUnits(UnitIDs.Select(s => s.ID), cmd).IsSuccess;
        }

        public bool GetDeepColor()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize) return false;
            var cmd = DeepColorInputCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            return Clients.SendToUnits(UnitIDs.Select(s => s.ID), cmd).IsSuccess;
        }

        public bool GetSpeaker()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize) return false;
            var cmd = SpeakerCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            return Clients.SendToUnits(UnitIDs.Select(s => s.ID), cmd).IsSuccess;
        }

        public bool GetAudioFormat()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize) return false;
            var cmd = AudioFormatCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            return Clients.SendToUnits(UnitIDs.Select(s => s.ID), cmd).IsSuccess;
        }
    }
}
