/*
 * Controls a LANLAREL-series group. Position and size go through the rectangle updater. Output
 * level and mute are sent to every unit and also written into the model through the dispatcher.
 * Status reads send one get command each, for zoom and position, output level and output mute, to
 * all units together. Sends happen only in synchronize mode, so outside it each read returns
 * false, while a set still updates the model.
 */
using System.Linq;
using System.Collections.Generic;
using BRIVIRIO.IO;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
    public class LANLARELSeriesFrontController : IFrontController, IOutputAudioControler
    {
        private IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }
        private Dispatcher Dispatcher { get; set; }
        private ProductModelClientGroup Clients { get; set; }
        private VideoWallCreatorRectangleUpdater Updater { get; set; }
        public LANLARELSeriesFrontController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject lanlarelObject, VideoWallCreatorRectangleManager manager)
        {
            UnitIDs = unitIDs;
            Clients = lanlarelObject.Clients;
            Dispatcher = lanlarelObject.Dispatcher;
            Updater = manager.CreateUpdater();
        }

        public bool SetPositionAndSize(int hPosition, int vPosition, int hSize, int vSize)
        {
            return Updater.SetPositionAndSize(UnitIDs, hPosition, vPosition, hSize, vSize);
        }

        public void SetOutputLevelAndMute(int volume, bool mute)
        {
            // Mute is carried as 1 for on and 0 for off, in both the command and the model.
            var muteValue = mute ? 1 : 0;
            // Level is sent before mute. The send results are not read, so the model updates below
            // run either way.
            SendOutputLevelCommand(volume);
            SendOutputMuteCommand(muteValue);

            foreach (var id in UnitIDs)
            {
                UpdateOutputLevel(id, volume);
                UpdateOutputMute(id, muteValue);
            }
        }

        private void UpdateOutputLevel(MultiDisplayUnitID id, int volume)
        {
            // Each unit's audio path uses the unit's ID, with channel 1 fixed.
            var audioControlPath = BRIVIRIOAsidePath.CreatePath(id.ID, AudioMenu.OutputLevel, 1);
            var audioControl = new APIData(audioControlPath, volume);
            Dispatcher.Dispatch(audioControl);
        }

        private void UpdateOutputMute(MultiDisplayUnitID id, int muteValue)
        {
            var outputMutePath = BRIVIRIOAsidePath.CreatePath(id.ID, AudioMenu.OutputMute, 1);
            var outputMuteData = new APIData(outputMutePath, muteValue);
            Dispatcher.Dispatch(outputMuteData);
        }
        private void SendOutputLevelCommand(int volume)
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return;
            }
            // One call covers all units by ID, and the sequence is enumerated again on each send.
            Clients.SendToUnits(UnitIDs.Select(s => { return s.ID; }), OutputLevelCommand.CreateSetCommand(volume));
        }

        private void SendOutputMuteCommand(int muteValue)
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return;
            }
            Clients.SendToUnits(UnitIDs.Select(s => { return s.ID; }), OutputMuteCommand.CreateSendCommand(muteValue));
        }

        public bool GetStatus()
        {
            // The reads run in order: zoom and position, then level, then mute. They stop at the
            // first failure, so the later commands are not sent.
            if (!GetVideoWallZoomAndPositionFromUnit())
            {
                return false;
            }

            if (!GetOutputLevelFromUnit())
            {
                return false;
            }

            if (!GetOutputMuteFromUnit())
            {
                return false;
            }
            return true;
        }

        public bool GetVideoWallZoomAndPositionFromUnit()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return false;
            }

            // One shared get command built for the LANLAREL model goes to every unit, unlike the FDX2
            // controller's per-channel commands.
            var order = VideoWallZoomAndPositionCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            return Clients.SendToUnits(UnitIDs.Select(s => { return s.ID; }), order).IsSuccess;
        }

        public bool GetOutputLevelFromUnit()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return false;
            }

            // As with the zoom read, one LANLAREL_01UHD get command goes to all units, and the
            // group result decides the return value.
            var order = OutputLevelCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            return Clients.SendToUnits(UnitIDs.Select(s => { return s.ID; }), order).IsSuccess;
        }

        public bool GetOutputMuteFromUnit()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return false;
            }

            var order = OutputMuteCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            return Clients.SendToUnits(UnitIDs.Select(s => { return s.ID; }), order).IsSuccess;
        }
    }
}
