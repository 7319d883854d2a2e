/*
 * Drives an FDX2-series video wall group. Position and size changes go to a rectangle updater from
 * the manager. Status reads send a get command to each unit, addressed to that unit's own output
 * channel. The configurator supplies the client group, and it is also kept as an FDX2SeriesObject
 * so each command can be chosen by whether 12SDI is in use. Status reads do anything only in
 * synchronize mode.
 */
using BRIVIRIO.IO;
using System.Collections.Generic;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesFrontController : IFrontController
    {
        private IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }
        private ProductModelClientGroup Clients { get; set; }
        private VideoWallCreatorRectangleUpdater Updater { get; set; }

        private FDX2SeriesObject FDX2SeriesObject { get; set; }
        public FDX2SeriesFrontController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, VideoWallCreatorRectangleManager manager)
        {
            UnitIDs = unitIDs;
            Clients = videoWallConfiguratorObject.Clients;
            // Casting through object makes this a plain runtime type check, so a configurator that
            // is not an FDX2SeriesObject throws InvalidCastException here.
            FDX2SeriesObject = (FDX2SeriesObject)(object)videoWallConfiguratorObject;
            Updater = manager.CreateUpdater();
        }

        public bool SetPositionAndSize(int hPosition, int vPosition, int hSize, int vSize)
        {
            return Updater.SetPositionAndSize(UnitIDs, hPosition, vPosition, hSize, vSize);
        }
        

        public bool GetStatus()
        {
            // This is also false outside synchronize mode, because the read below refuses to run
            // then.
            if (!GetVideoWallZoomAndPositionFromUnit())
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

            foreach (var unitID in UnitIDs)
            {
                var unitName = FDX2SeriesMultiDisplayIDExtension.IDToProductIDInFDX2Series(unitID);
                var pgOutCh = FDX2SeriesMultiDisplayIDExtension.IDTOutputChannelInFDX2Series(unitID);
                var command = GetSendCommand(pgOutCh);

                // The loop stops at the first failed send, so earlier units in the sequence have
                // already been queried and later ones are not.
                if (!Clients.SendToUnit(unitName, command).IsSuccess)
                {
                    return false;
                }
            }
            return true;
        }

        private string GetSendCommand(int outputChannel)
        {
            if (FDX2SeriesObject.Is12SDIUsed())
            {
                return VideoWallZoomAndPositionCommand2.CreateGetCommand(outputChannel);
            }
            else
            {
                return VideoWallZoomAndPositionCommand.CreateGetCommand(outputChannel);
            }
        }
    }
}
