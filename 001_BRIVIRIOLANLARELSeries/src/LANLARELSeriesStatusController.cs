/*
 * Sends status get commands for input signal, output status, temperature, fan and power voltage to
 * a set of units through the configurator's client group. Each getter builds its command, sends it
 * to the IDs of the given units and throws IOException if the send does not report success.
 * Nothing is sent unless the application is in Synchronize mode. GetAll calls the five getters in
 * order.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
    public class LANLARELSeriesStatusController
    {
        ProductModelClientGroup Clients { get; set; }

        public LANLARELSeriesStatusController(VideoWallConfiguratorObject videoWallConfiguratorObjec)
        {
            Clients = videoWallConfiguratorObjec.Clients;
        }

        /// <summary>
        /// No exception is caught here, so an IOException from one getter skips every getter after
        /// it. For example, a temperature failure means the fan and voltage commands are never
        /// sent.
        /// </summary>
        public void GetAll(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            GetInputSignal(unitIDs);
            GetOutputStatus(unitIDs);
            GetBoadStatus(unitIDs);
            GetFanStatus(unitIDs);
            GetVoltageStatus(unitIDs);
        }

        public void GetInputSignal(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // The command is always built for ProductModel.LANLAREL_01UHD, whatever the model of the
                // units passed in.
                var command = InputStatusCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                // The units are addressed by their ID values, and a single combined result decides
                // success for the whole set.
                if (!Clients.SendToUnits(unitIDs.Select(s => s.ID), command).IsSuccess)
                {
                    throw new IOException();
                }
            }
        }

        public void GetOutputStatus(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                var command = OutputStatusCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);

                if (!Clients.SendToUnits(unitIDs.Select(s => s.ID), command).IsSuccess)
                {
                    throw new IOException();
                }
            }
        }

        public void GetBoadStatus(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // Board status is requested with TemperatureCommand, so this getter covers board
                // temperature only, with one command for all units.
                var command = TemperatureCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                if (!Clients.SendToUnits(unitIDs.Select(s => s.ID), command).IsSuccess)
                {
                    throw new IOException();
                }
            }
        }

        public void GetFanStatus(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                var command = FanStatusCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                if (!Clients.SendToUnits(unitIDs.Select(s => s.ID), command).IsSuccess)
                {
                    throw new IOException();
                }
            }
        }

        public void GetVoltageStatus(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // As in the other getters, the command targets ProductModel.LANLAREL_01UHD, and
                // failure is reported as IOException rather than as a return value.
                var command = PowerVoltageCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
                if (!Clients.SendToUnits(unitIDs.Select(s => s.ID), command).IsSuccess)
                {
                    throw new IOException();
                }
            }
        }
    }
}
