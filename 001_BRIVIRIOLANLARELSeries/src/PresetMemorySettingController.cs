/*
 * Reads the contents of one preset memory slot from the first selected unit. In Synchronize mode
 * it sends a get command and parses the reply into PresetMemoryData; in other modes it returns
 * null. A failed send raises IOException, so callers must handle both the null result and the
 * exception.
 */
using System.Collections.Generic;
using System.Linq;
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using BRIVIRIO.Command;

namespace BRIVIRIO.LANLARELSeries
{
    public class PresetMemorySettingController
    {
        // 選択されているユニットのリスト。
        List<MultiDisplayUnitID> UnitIDs { get; set; }

        // ProductModelClientGroup。
        // シリアルポート通信用のオブジェクトのリファレンス。
        ProductModelClientGroup Clients { get; set; }

        /// <summary>
        /// 新しくPresetMemorySettingControllerをインスタンス化する。
        /// </summary>
        /// <param name="unitIDs">設定を保存する先のユニット</param>
        /// <param name="lanlarelSeriesObject">LANLARELSeriesMultiObject(他装置とのシリアルポート通信を行う)</param>
        public PresetMemorySettingController(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            UnitIDs = unitIDs.ToList();
            Clients = lanlarelSeriesObject.Clients;
        }

        public PresetMemoryData GetPresetMemoryContents(int number)
        {
            // リモート操作モード以外なら取得しない。
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return null;
            }

            string sendCommand = PresetMemoryDataCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD, number);
            // Only the first selected unit is queried; an empty selection makes First throw
            // InvalidOperationException before anything is sent.
            var reciever = Clients.SendToUnit(UnitIDs.Select(s => s.ID).First(), sendCommand);
            if (!reciever.IsSuccess)
            {
                // The exception carries no message, so the failed result's details are not passed
                // on to the caller.
                throw new System.IO.IOException();
            }

            return PresetMemoryDataCommand.Parse(reciever.Message);
        }
    }
}
