/*
 * Keeps the state of a video wall of several LANLAREL units: connected product information, unit
 * IDs, display groups, one in-memory model unit per ID and a LAN client per unit. Units are never
 * created directly: adding an ID to UnitIDs raises a collection change, and the handler builds the
 * matching ProductModelUnit and then its LAN client on port 1100. Group lookups resolve a group's
 * MonitorIDs through ProductModelUnits or UnitIDs, and writes go through the client group, or
 * through a one-off client for backup and reboot commands. ProductRectangleScale picks a scale
 * factor from the configurator object.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Returns 10000 only for an FDX2SeriesObject whose Is12SDIUsed reports true; null and every
    /// other object get 1000.
    /// </summary>
    static class ProductRectangleScale
    {
        public static int GetScale(VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            if (videoWallConfiguratorObject == null)
            {
                return 1000;
            }

            // The type test runs before the cast, so the cast cannot throw for other configurator
            // types.
            if (videoWallConfiguratorObject is FDX2SeriesObject && ((FDX2SeriesObject)videoWallConfiguratorObject).Is12SDIUsed())
            {
                return 10000;
            }

            return 1000;
        }
    }

    /// <summary>
    /// Holds the units and groups for one configurator session; CurrentProductModel is static, so
    /// it is shared by every instance.
    /// </summary>
    public class LANLARELSeriesMultiObject : VideoWallConfiguratorObject
    {
        /// <summary>
        /// The model of the units last added; the LANLAREL commands are built for it.
        /// </summary>
        public static ProductModel CurrentProductModel { get; private set; } = ProductModel.LANLAREL_01UHD;

        public LANLARELSeriesMultiObject(SocketPool socketPool, SerialPortPool serialPortPool)
        {
            // The handler is attached last, after every collection, the dispatcher and the client
            // group exist, so the first ID added already finds ProductModelUnits and Clients
            // ready.
            VideoWallPatterns = new MultiDisplayPatternGroup(16);
            MultiDisplayGroups = new MultiDisplayGroupCollection();
            UnitIDs = new MultiDisplayUnitIDObservableCollection();

            ProductModelUnits = new ProductModelUnitGroup(System.Guid.NewGuid().ToString());
            Dispatcher = new BRIVIRIOFlux.Dispatcher();

            Clients = new ProductModelClientGroup(socketPool, serialPortPool);

            ProductInformationGroup = new ProductInformationGroup();
            this.SocketPool = socketPool;
            this.SerialPortPool = serialPortPool;

            ProductModelUnits.Suscribe(Dispatcher);
            UnitIDs.CollectionChanged += MultiDisplayUnitIDAdded;
        }

        /// <summary>
        /// 製品情報を格納する
        /// </summary>
        /// <param name="product">製品情報</param>
        public override void AddProductInfo(ProductInformation product)
        {
            // The check is on the count before adding, so the group still accepts a product at 400
            // entries and can reach 401; a skipped product also leaves CurrentProductModel
            // unchanged.
            if (400 < ProductInformationGroup.Count)
            {
                return;
            }

            ProductInformationGroup.Add(product);
            CurrentProductModel = product.Verison.Model;
        }

        /// <summary>
        /// 製品IDを格納する
        /// </summary>
        /// <param name="product">製品情報</param>
        public override void AddUnitID(ProductInformation product, string productID)
        {
            // Adding here is what triggers MultiDisplayUnitIDAdded, which creates the model unit
            // and LAN client for this ID.
            UnitIDs.Add(product.Verison.Model, productID, product.HostName, product.PortNumber);
        }

        /// <summary>
        /// 製品IDを取得するｊ
        /// </summary>
        /// <param name="productID">検索する製品名</param>
        /// <returns></returns>
        public override MultiDisplayUnitID GetID(string productID)
        {
            return UnitIDs.Search(productID);
        }
        /// <summary>
        /// すでに接続されているか調べる
        /// </summary>
        /// <param name="product">製品情報</param>
        /// <returns>true:接続済み false:未接続</returns>
        public bool Contains(ProductInformation product)
        {
            // Products are matched by HostName, the same key the string overload takes, so both
            // overloads agree for a product with that host.
            return ProductInformationGroup.Contains(product.HostName);
        }

        /// <summary>
        /// すでに接続されているか調べる
        /// </summary>
        /// <param name="ipAddress">製品情報</param>
        /// <returns>true:接続済み false:未接続</returns>
        public override bool Contains(string ipAddress)
        {
            return ProductInformationGroup.Contains(ipAddress);
        }

        /// <summary>
        /// すべて消去する
        /// </summary>
        public void Clear()
        {
            // ProductModelUnits is not cleared here, and AddProductModelUnits ignores any non-Add
            // change raised by clearing UnitIDs.
            this.ProductInformationGroup.Clear();
            UnitIDs.Clear();
            MultiDisplayGroups.Clear();
            Clients.Clear();
        }

        /// <summary>
        /// グループ化されている接続情報を返す
        /// </summary>
        /// <param name="groupName"></param>
        /// <returns></returns>
        public override List<ProductModelUnit> GetUnits(string groupName)
        {
            List<ProductModelUnit> units = new List<ProductModelUnit>();
            // Units come back in MonitorIDs order, one entry per ID listed in the group.
            foreach (string id in MultiDisplayGroups[groupName].MonitorIDs)
            {
                var monitor = ProductModelUnits[id];
                units.Add(monitor);
            }
            return units;
        }

        /// <summary>
        /// グループ化されている接続情報を返す
        /// </summary>
        /// <param name="groupName"></param>
        /// <returns></returns>
        public override IEnumerable<MultiDisplayUnitID> GetIDs(string groupName)
        {
            List<MultiDisplayUnitID> ids = new List<MultiDisplayUnitID>();

            // Each monitor ID is resolved through UnitIDs.Search, so the list keeps the group's
            // order and its length.
            foreach (string id in MultiDisplayGroups[groupName].MonitorIDs)
            {
                var searchedID = UnitIDs.Search(id);
                ids.Add(searchedID);
            }
            return ids;
        }


        /// <summary>
        /// 同じグループに所属している製品を探す
        /// </summary>
        /// <param name="productID">検索する製品ID</param>
        public MultiDisplayGroup SearchGroup(string productID)
        {
            return MultiDisplayGroups.Search(productID);
        }


        /// <summary>
        /// 同じグループに所属している製品を探す
        /// </summary>
        /// <param name="productID">検索する製品ID</param>
        public override IEnumerable<MultiDisplayUnitID> SearchSameGroupIDs(string productID)
        {
            // The group's other members are returned without the given ID; for a group {A, B, C}
            // and productID B the result is [A, C].
            var target = SearchGroup(productID);

            var result = new List<MultiDisplayUnitID>();
            foreach (string id in target.MonitorIDs)
            {
                if (id == productID)
                {	//処理をしているだけのものは除外する
                    continue;
                }

                var pduStatus = ProductModelUnits[id];
                result.Add(UnitIDs.Search(id));
            }

            return result;
        }

        public string SearchIPAddress(string productID)
        {
            var result = string.Empty;
            // The loop has no break, so if several entries share the ID, the last one's address
            // wins; with no match the result stays an empty string.
            foreach (var id in UnitIDs)
            {
                if (id.ID != productID)
                {
                    continue;
                }

                result = id.IPAddress;
            }
            return result;
        }

        #region ユニット操作


        public override void WriteToUnitAll()
        {
            // Only IDs that belong to some group are written; an ID listed in two groups appears
            // twice in this list.
            var groupIDs = GetGroupLinkedIDs();
            Clients.ApplyAllSettingToUnit(groupIDs.Select(s => s.ID));
        }

        public override MessageResult WriteBackupDataToUnit(string ipAddress, string restoreCommand)
        {
            // A fresh LAN client is created for each call rather than using the client group, so
            // the address need not be a registered unit; it uses the same port 1100 as the clients
            // built for units.
            var client = BRIVIRIOClientFactory.Create(SocketPool, SerialPortPool);
            client.CurrentConnection = ConnectionType.LAN;
            client.LANConnectionSettings = new LANConnectionSettings(ipAddress, 1100);
            return client.SendToUnitRetry(restoreCommand, 2, 500);
        }

        public override MessageResult WriteRebootToUnit(string ipAddress, string restoreCommand)
        {
            // This body is the same as WriteBackupDataToUnit: the given command is sent with the
            // same retry arguments.
            var client = BRIVIRIOClientFactory.Create(SocketPool, SerialPortPool);
            client.CurrentConnection = ConnectionType.LAN;
            client.LANConnectionSettings = new LANConnectionSettings(ipAddress, 1100);
            return client.SendToUnitRetry(restoreCommand, 2, 500);
        }

        #endregion


        public override IVideoWallMenuQueryService GetMenuQuery()
        {
            // The menu query service is given this object, so it reads the current units and
            // groups.
            return new LANLARELSeriesVideoWallMenuQueryService(this);
        }

        public void Copy(MultiDisplayUnitID source, IEnumerable<MultiDisplayUnitID> destinations)
        {
            var boardVideoWallConfiguration = BRIVIRIOAsidePath.CreatePath(ProductModelMenu.VideoWall.ToID(), VideoWallMenu.VideoWallPosition.ToID());
            var videoWallConfiguration = BRIVIRIOAsidePath.CreatePath(ProductModelMenu.VideoWall.ToID(), VideoWallMenu.VideoPosition.ToID());
            var ipAddressSetting = BRIVIRIOAsidePath.CreatePath(ProductModelMenu.LAN.ToID(), LANMenu.IPAddress.ToID());
            var portSetting = BRIVIRIOAsidePath.CreatePath(ProductModelMenu.LAN.ToID(), LANMenu.ControlPort.ToID());
            var systemControl = BRIVIRIOAsidePath.CreatePath(ProductModelMenu.LAN.ToID(), LANMenu.SubnetMask.ToID());
            // These five menu paths are the wall, video, network, port and system settings that
            // are left out of the copy: each destination keeps its own.
            var paths = new List<string>()
            {
                boardVideoWallConfiguration,
                videoWallConfiguration,
                ipAddressSetting,
                portSetting,
                systemControl,
            };
            // The settings are copied between the in-memory units first, whatever the application
            // mode.
            ProductModelUnits.Copy(source.ID, destinations.Select(s => s.ID), paths);

            // ビデオウォール構成パターンを送信する
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // Only in Synchronize mode are the copied settings pushed to the destination
                // devices; in other modes only the local model changes.
                Clients.ApplyCopySettingToUnit(destinations.Select(s => s.ID));
            }
        }

        private void MultiDisplayUnitIDAdded(object sender, System.EventArgs e)
        {
            // Any event argument that is not a collection change is rejected with
            // ArgumentException.
            var arg = e as NotifyCollectionChangedEventArgs;
            if (arg == null)
            {
                throw new System.ArgumentException();
            }
            AddProductModelUnits(arg);
        }


        private void AddProductModelUnits(NotifyCollectionChangedEventArgs arg)
        {
            // Removals, replacements and resets are ignored, so units and clients are only ever
            // added here.
            if (arg.Action != NotifyCollectionChangedAction.Add)
            {
                return;
            }

            foreach (MultiDisplayUnitID id in arg.NewItems)
            {
                // The unit must exist before the client, because AddBRIVIRIOCommandClients looks
                // it up by ID.
                AddProductModelUnit(id);
                AddBRIVIRIOCommandClients(id);
            }
        }

        private void AddProductModelUnit(MultiDisplayUnitID id)
        {
            // Each new unit gets the same version string, whatever its model.
            ProductModelUnits.Add(id.ID, id.Model, "1.00.00");
        }

        private void AddBRIVIRIOCommandClients(MultiDisplayUnitID id)
        {
            ProductModelUnit productModelUnit = ProductModelUnits[id.ID];
            // The client is bound to the unit's model and the shared dispatcher, which
            // ProductModelUnits subscribed to in the constructor.
            Clients.AddLANConnection(productModelUnit, Dispatcher, id.IPAddress, 1100);
        }

        private List<MultiDisplayUnitID> GetGroupLinkedIDs()
        {
            var result = new List<MultiDisplayUnitID>();  
            // The result follows UnitIDs order, with one copy of an ID for each group whose
            // MonitorIDs contain it.
            foreach (var item in UnitIDs)
            {
                foreach (var group in MultiDisplayGroups)
                {
                    if (group.MonitorIDs.Contains(item.ID))
                    {
                        result.Add(item);
                    }
                }
            }
            return result;
        }

    }
}
