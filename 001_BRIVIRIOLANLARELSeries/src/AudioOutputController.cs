/*
 * Pushes three audio settings (output lip sync, multi-audio channel and test tone) to a fixed
 * group of display units, and asks those units for the current values. Each setter first
 * dispatches one APIData record per unit through the shared Dispatcher. Only while the application
 * is in Synchronize mode does it then send one command to all units through the shared client
 * group. Getters do nothing outside Synchronize mode and report only whether their send succeeded,
 * and GetStatus chains them.
 */
using System.Collections.Generic;
using System.Linq;
using IO = BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
    public class AudioOutputController
    {
        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }
        private List<MultiDisplayUnitID> UnitIDs { get; set; }
        private IO.ProductModelClientGroup Clients { get; set; }

        public AudioOutputController(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            // ToList materializes the caller's sequence once, so later changes to it do not change
            // which units this controller addresses.
            this.UnitIDs = unitIDs.ToList();
            this.Dispatcher = lanlarelSeriesObject.Dispatcher;
            this.Clients = lanlarelSeriesObject.Clients;
        }

        public void SetOutputLipSync(int outputLipSync)
        {
            foreach (MultiDisplayUnitID id in this.UnitIDs)
            {
                BRIVIRIOFlux.APIData apiData = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(id.ID, AudioMenu.OutputLipSync, 1), outputLipSync);
                // Dispatch runs for every unit whatever the mode, so local state is updated even
                // when nothing is sent to the hardware.
                this.Dispatcher.Dispatch(apiData);
            }

            // The mode is read at call time, and outside Synchronize the value is only dispatched
            // locally.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = IO.OutputLipSyncCommand.CreateSendCommand(outputLipSync);
                this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command);
            }
        }

        public void SetMultiAudioChannel(int multiAudio)
        {
            foreach (MultiDisplayUnitID id in this.UnitIDs)
            {
                BRIVIRIOFlux.APIData apiData = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(id.ID, AudioMenu.MultiAudio, 1), multiAudio);
                this.Dispatcher.Dispatch(apiData);
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = IO.MultiAudioCommand.CreateSendCommand(multiAudio);
                this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command);
            }
        }

        public void SetTestTone(int tone, int speaker)
        {
            // The enum casts do not check range, so an int with no matching Tone or Speaker member
            // is still dispatched and encoded into the command.
            TestTone data = new TestTone((Tone)tone, (Speaker)speaker);
            foreach (MultiDisplayUnitID id in this.UnitIDs)
            {
                BRIVIRIOFlux.APIData apiData = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(id.ID, AudioMenu.TestTone, 1), data);
                this.Dispatcher.Dispatch(apiData);
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = IO.TestToneCommand.CreateSendCommand(data);
                this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command);
            }
        }

        public bool GetStatus()
        {
            // Stops at the first failure: if the lip sync request fails, the multi-audio and test
            // tone requests are never sent.
            if (!this.GetOutputLipSync())
                return false;

            if (!this.GetMultiAudioChannel())
                return false;

            if (!this.GetTestTone())
                return false;

            return true;
        }

        public bool GetOutputLipSync()
        {
            // A false result here looks the same to GetStatus as a failed send.
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
                return false;

            // The get command is always built for the LANLAREL040L7HQ model for every unit in the
            // group.
            string command = IO.OutputLipSyncCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            // IsSuccess reports only whether the send succeeded, and no returned data is read
            // here.
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }

        public bool GetMultiAudioChannel()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
                return false;

            string command = IO.MultiAudioCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }

        public bool GetTestTone()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
                return false;

            string command = IO.TestToneCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }
    }
}
