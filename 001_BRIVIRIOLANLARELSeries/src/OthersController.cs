/*
 * Handles the operation lock and version queries for the selected display units. SetOperationLock
 * first dispatches the new value to the store through the shared Dispatcher, one APIData per unit,
 * and only in Synchronize mode also sends a command to the units through the client group.
 * GetOperationLock sends a command and reports only whether the send succeeded, while
 * GetVersionInformation parses the reply. The unit list is copied once at construction, so later
 * changes to the caller's sequence are not seen here.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class OthersController
    {
        BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        // 選択されているユニットのリスト。
        List<MultiDisplayUnitID> UnitIDs { get; set; }

        // ProductModelClientGroup。
        // シリアルポート通信用のオブジェクトのリファレンス。
        ProductModelClientGroup Clients { get; set; }

        /// <summary>
        /// 新しくOthersControllerをインスタンス化する。
        /// </summary>
        /// <param name="unitIDs">設定を保存する先のユニット</param>
        /// <param name="lanlarelSeriesObject">LANLARELSeriesMultiObject(他装置とのシリアルポート通信を行う)</param>
        public OthersController(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            // ToList takes a snapshot of the selection; an empty list makes the First call in
            // GetVersionInformation throw InvalidOperationException.
            UnitIDs = unitIDs.ToList();
            Dispatcher = lanlarelSeriesObject.Dispatcher;
            Clients = lanlarelSeriesObject.Clients;
        }

        ////////////////////////////
        // メソッド
        ////////////////////////////

        // 操作ロック状態を設定する。
        public void SetOperationLock(bool islock)
        {
            // ロックした状態だとtrueなので1、解除するとfalseなので0。
            var lockValue = islock ? 1 : 0;

            // 複数ディスプレイに対応するため全ての設定ユニットに送るためループ。
            foreach (MultiDisplayUnitID s in UnitIDs)
            {
                // ストアにデータを送る。
                APIData data = new APIData(BRIVIRIOAsidePath.CreatePath(s.ID, OthersMenu.OperationLock), lockValue);
                // The dispatch runs in every mode, so the store holds the lock value even when no
                // command is sent to a device.
                Dispatcher.Dispatch(data);
            }

            // リモート操作モードならコマンドを送る。
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string sendCommand = BRIVIRIO.IO.OperationLockCommand.CreateSendCommand(lockValue);
                // A single command built from the same 0 or 1 value is sent to all selected unit
                // IDs in one call.
                Clients.SendToUnits(UnitIDs.Select(s => s.ID), sendCommand);
            }
        }

        /// <summary>
        /// バージョン情報取得コマンドを送信する。
        /// </summary>
        /// <param name="versionInfo">バージョン情報の取得結果の格納先。</param>
        /// <returns>結果</returns>
        public bool GetVersionInformation(out VersionInformation versionInfo)
        {
            // バージョン情報取得コマンドを作って送る。
            var sender = Clients.SendToUnit(UnitIDs.First().ID, VersionInfomationCommand.CreateGetCommand());

            // Only the first selected unit is asked, so with several units selected the others'
            // versions are not read.
            if (sender.IsSuccess)
            {
                versionInfo = VersionInfomationCommand.Parse(sender.Message);
                return true;
            }
            else
            {
                // An out parameter must be assigned on every path, so a failed send gives null
                // together with false.
                versionInfo = null;
                return false;
            }
        }

        // 操作ロック状態を受信する。
        public bool GetOperationLock()
        {
            // リモート操作モード以外なら受信しない。
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return false;
            }

            // UnitAllを渡し、操作ロック状態取得コマンドを作る。
            var sendCommand = BRIVIRIO.IO.OperationLockCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            // The result says only whether the send succeeded; this method does not read a lock
            // state from the reply.
            var sender = Clients.SendToUnits(UnitIDs.Select(s => s.ID), sendCommand);
            return sender.IsSuccess;
        }
    }
}
