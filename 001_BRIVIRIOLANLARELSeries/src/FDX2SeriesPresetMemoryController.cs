using BRIVIRIO.Command;
using BRIVIRIO.IO;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Sends preset load and save requests to every selected unit and name requests to the unit
    /// itself, and does so only while the application is in multi-display control mode.
    /// </summary>
    public class FDX2SeriesPresetMemoryController : FDX2SeriesMenuSettingsController
    {
        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }
        private List<MultiDisplayUnitID> UnitIDs { get; set; }

        private ProductModelClientGroup Clients { get; set; }

        public FDX2SeriesPresetMemoryController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject) : base(unitIDs, videoWallConfiguratorObject)
        {
            this.UnitIDs = unitIDs.ToList();
            this.Dispatcher = videoWallConfiguratorObject.Dispatcher;
            this.Clients = videoWallConfiguratorObject.Clients;
        }

        public void LoadPresetMemory(int number)
        {
            // In any other mode this call does nothing and reports nothing to the caller.
            if(ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                foreach(var id in UnitIDs)
                {
                    // The command text is built per unit from that unit's own model, so a mixed
                    // selection gets one command for each model.
                    string orderText = LoadPresetMemoryCommand.CreateExecutionCommand(id.Model, number);
                    Clients.SendToUnit(id.ID, orderText);
                }
            }
        }

        public void SavePresetMemory(int number, string name = "")
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                foreach (var id in UnitIDs)
                {
                    string orderText = SavePresetMemoryCommand.CreateExecutionCommand(id.Model, number, name);
                    Clients.SendToUnit(id.ID, orderText);
                }
            }
        }

        public void GetPresetMemoryName(int number)
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // The name query is built once for the FDX2 receive card model and sent to the
                // unit itself, whose store the page reads the names from.
                string orderText = PresetMemoryNameCommand.CreateGetCommand(ProductModel.FDX_S16, number);
                Clients.SendToUnit(GetProductID(), orderText);
            }
        }
    }
}
