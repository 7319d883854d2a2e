/*
 * Joins one ProductModelUnit, which holds the settings data, to a BRIVIRIOClient, which talks to
 * the device. Construction creates a responser for the unit and subscribes it to the client. Sends
 * go straight through the client with retries, and the apply and load methods build a fresh
 * command or query list on each call and let it do the transfer. The connection properties read
 * and write the client's own settings.
 */
using System;
using BRIVIRIO.Command;
using BRIVIRIO.IO;
using BRIVIRIOFlux;

namespace BRIVIRIO
{
    ///<summary>BRIVIRIOProドメインとIDKClientのブリッジを実装します。</summary>
    public class ProductModelClient
    {
        ///<summary>製品IDを取得します。</summary>
        public string ProductID { get
            {
                // Unit is only set by the constructor, so this throws only if a null unit was
                // passed in.
                if (Unit == null)
                    throw new InvalidOperationException();
                return Unit.ProductID;
            } }

        ///<summary>製品モデルを取得します。</summary>
        public ProductModel ProductModel { get
            {
                if (Unit == null)
                    throw new InvalidOperationException();
                return Unit.ProductModel;
            } }

        ///<summary>ProductModelUnitを取得します。</summary>
        private ProductModelUnit Unit { get; set; }

        ///<summary>BRIVIRIOClientを取得します。</summary>
        private BRIVIRIOClient Client { get; set; }

        ///<summary>Responserを取得します。</summary>
        private BRIVIRIOCommandResponser Responser { get; set; }

        /// <summary>
        /// Reading or writing these forwards to Client, so a null client throws
        /// NullReferenceException here.
        /// </summary>
        public ConnectionType CurrentType { get => Client.CurrentConnection; set => Client.CurrentConnection = value; }
        public LANConnectionSettings LANConnectionSettings { get => Client.LANConnectionSettings; set => Client.LANConnectionSettings = value; }
        public RSConnectionSettings RSConnectionSettings { get => Client.RSConnectionSettings; set => Client.RSConnectionSettings = value; }

        ///<summary>ProductModelUnit, BRIVIRIOClientで初期化します。</summary>
        public ProductModelClient(ProductModelUnit unit, BRIVIRIOClient client, Dispatcher dispatcher)
        {
            this.Unit = unit;
            Client = client;

            // Initialize needs Unit already assigned, because the responser factory reads it.
            Initialize(dispatcher);
        }

        ///<summary>機器へのIDKコマンド送信</summary>
        public MessageResult SendToUnit(string brivirioCommand, Action<MessageResult> compleatedAction = null)
        {
            // Uses 3 retries and a wait of 300, then runs the optional callback synchronously with
            // the same result before returning it; the overload below lets the caller choose both
            // numbers.
            var result = Client.SendToUnitRetry(brivirioCommand, 3, 300);

            // 完了時処理
            if (compleatedAction != null)
                compleatedAction(result);

            return result;
        }

        ///<summary>機器へのIDKコマンド送信</summary>
        public MessageResult SendToUnit(string brivirioCommand, int retryCount, int waitTime, Action<MessageResult> compleatedAction = null)
        {
            var result = Client.SendToUnitRetry(brivirioCommand, retryCount, waitTime);

            // 完了時処理
            if (compleatedAction != null)
                compleatedAction(result);

            return result;
        }

        ///<summary>ホストの設定をすべて機器に送信する。</summary>
        public void ApplyAllSettingToUnit()
        {
            var clientCommandList = BRIVIRIOClientCommandFactory.Create(Unit, Client);
            clientCommandList.ApplyAllSettingToUnit();
        }

        ///<summary>コピー対象の設定を機器に送信する。</summary>
        public void ApplyCopySettingToUnit()
        {
            var clientCommandList = BRIVIRIOClientCommandFactory.Create(Unit, Client);
            clientCommandList.ApplyCopyTargetSettingToUnit();
        }

        ///<summary>全コマンドを送信し、機器の状態をホストに反映する。</summary>
        public virtual void LoadAllSettingToUnit()
        {
            // Unlike the apply methods, the query list is built from the product model alone, not
            // from the unit.
            var clientQueryList = BRIVIRIOClientQueryFactory.Create(Unit.ProductModel, Client);
            clientQueryList.LoadAllSettingToUnit();
        }

        ///<summary>Model, Viewを初期化する。</summary>
        private void Initialize(Dispatcher dispatcher)
        {
            // The responser is tied to this unit and dispatcher and then subscribed to the client,
            // once for each client object.
            Responser = BRIVIRIOCommandResponserFactory.Create(Unit, dispatcher);
            Responser.Subscribe(Client);
        }
    }
}
