/*
 * Changes and reads the external sync output method for the selected units. An update dispatches
 * the value to the store for each unit and then, in Synchronize mode, sends a command to that unit
 * alone through Clients indexed by its ID, throwing IOException when a send fails. GetStatus wraps
 * GetExternalSync, which in Synchronize mode sends one get command to all units and reports only
 * whether the send succeeded.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class VideoWallSettingPanelController
    {
        BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        // 選択されているユニットのリスト。
        List<MultiDisplayUnitID> UnitIDs { get; set; }

        // ProductModelClientGroup。
        // シリアルポート通信用のオブジェクトのリファレンス。
        ProductModelClientGroup Clients { get; set; }

        // コンストラクタ
        public VideoWallSettingPanelController(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            UnitIDs = unitIDs.ToList();
            Dispatcher = lanlarelSeriesObject.Dispatcher;
            Clients = lanlarelSeriesObject.Clients;
        }

        // 外部同期出力方式の変更。
        public void UpdateExternalSync(int externalSync)
        {
            // 選択されているユニットの数だけ。
            foreach (MultiDisplayUnitID target in UnitIDs)
            {
                // Each unit is dispatched and sent before the next; an IOException from one unit
                // stops the loop, leaving earlier units updated and later ones untouched.
                UpdateExternalSync(target.ID, externalSync);
            }
        }

        // 外部同期出力方式の変更。
        public void UpdateExternalSync(string productID, int externalSync)
        {
            // Store first, then device: if the send throws, the store already holds the new value.
            DispatchExternalSync(productID, externalSync);
            SendExternalSync(productID, externalSync);
        }

        private void DispatchExternalSync(string productID, int externalSync)
        {
            // The store path is keyed by the unit's product ID together with
            // VideoWallMenu.ExternalSync.
            BRIVIRIOFlux.APIData data = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(productID, VideoWallMenu.ExternalSync), externalSync);
            Dispatcher.Dispatch(data);
        }

        private void SendExternalSync(string productID, int externalSync)
        {
            // リモート操作モードならコマンドを送る。
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // The model is fixed to LANLAREL_01UHD for every unit, whatever that unit's Model
                // is.
                string sendCommand = ExternalSyncCommand.CreateSendCommand(ProductModel.LANLAREL_01UHD, externalSync);
                // Clients is indexed by productID, so the command goes to this one unit rather
                // than to the whole selection.
                MessageResult result = Clients[productID].SendToUnit(sendCommand, null);
                if (!result.IsSuccess)
                {
                    throw new IOException();
                }
            }
        }

        // ステータスを取得する。
        public bool GetStatus()
        {
            // GetStatus returns false as soon as a getter fails; external sync is the only getter
            // it checks.
            if (!GetExternalSync())
            {
                return false;
            }


            return true;
        }

        // 外部同期出力方式取得用のメソッド。
        public bool GetExternalSync()
        {
            // リモート操作モード以外なら取得しない。
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                // Returning false outside Synchronize mode also makes GetStatus report false in
                // those modes.
                return false;
            }

            // UnitAllで外部同期出力方式取得コマンドを取得する。
            string sendCommand = ExternalSyncCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            var sender = Clients.SendToUnits(UnitIDs.Select(s => s.ID), sendCommand);
            return sender.IsSuccess;
        }
    }
}
