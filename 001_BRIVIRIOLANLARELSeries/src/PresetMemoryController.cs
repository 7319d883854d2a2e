/*
 * Runs preset memory load, save and name requests on the selected units, but only in Synchronize
 * mode; in any other mode each method returns without sending anything. Load and save build one
 * command per unit from that unit's own Model and send it to that unit alone, while the name
 * request sends one command, built for LANLAREL_01UHD, to all units together. No send result is
 * checked or returned to the caller.
 */
using BRIVIRIO.Command;
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class PresetMemoryController
    {
        BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        // 選択されているユニットのリスト。
        List<MultiDisplayUnitID> UnitIDs { get; set; }

        // ProductModelClientGroup。
        // シリアルポート通信用のオブジェクトのリファレンス。
        ProductModelClientGroup Clients { get; set; }

        /// <summary>
        /// 新しくPresetMemoryControllerをインスタンス化する。
        /// </summary>
        /// <param name="unitIDs">設定を保存する先のユニット</param>
        /// <param name="lanlarelSeriesObject">LANLARELSeriesMultiObject(他装置とのシリアルポート通信を行う)</param>
        public PresetMemoryController(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            UnitIDs = unitIDs.ToList();
            Dispatcher = lanlarelSeriesObject.Dispatcher;
            Clients = lanlarelSeriesObject.Clients;
        }

        // Load PresetMemoryの実行
        public void LoadPresetMemory(int number)
        {
            // Outside Synchronize mode the call does nothing, and the caller gets no signal that
            // nothing was sent.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                foreach (MultiDisplayUnitID target in UnitIDs)
                {
                    // The command is built from each unit's own Model, so a selection with mixed
                    // models gets a separate command per unit.
                    string sendCommand = LoadPresetMemoryCommand.CreateExecutionCommand(target.Model, number);
                    Clients.SendToUnit(target.ID, sendCommand);
                }
            }
        }

        // Save PresetMemoryの実行
        public void SavePresetMemory(int number, string name = "")
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                foreach (MultiDisplayUnitID target in UnitIDs)
                {
                    // When the caller omits name, the default empty string is passed through to
                    // the command builder.
                    string sendCommand = SavePresetMemoryCommand.CreateExecutionCommand(target.Model, number, name);
                    // The returned result is not inspected, so the loop goes on to the next unit
                    // whatever this send reports.
                    Clients.SendToUnit(target.ID, sendCommand);
                }
            }
        }

        // Preset Memory Nameの受信
        public void GetPresetMemoryName(int number)
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // Unlike load and save, the model is fixed to LANLAREL_01UHD whatever the units'
                // Model values are.
                string sendCommand = PresetMemoryNameCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD, number);
                Clients.SendToUnits(UnitIDs.Select(s => s.ID), sendCommand);
            }
        }
    }
}
