/*
 * Holds the state of one connected unit for video wall configuration: product information,
 * per-output unit IDs, model units, command clients, and video wall groups with their common
 * parameters. ChangeConnection is the entry point. It points the shared Client at the given LAN
 * and serial settings, reads the version, clears the per-unit collections and rebuilds them
 * through IfNeedInitObject under a lazily created ProductID. Adding to UnitIDs runs
 * MultiDisplayUnitIDAdded, which creates a matching model unit and LAN client, while adding,
 * removing or replacing groups keeps VideoWallCommonParameters in step. Unit and Version throw
 * InvalidOperationException while their collections are empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesObject : VideoWallConfiguratorObject
    {
        /// <summary>
        /// Backing value for IsConnected. Only the private setter writes it.
        /// </summary>
        bool _IsConnected { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether is connected.
        /// </summary>
        /// <value>The is connected.</value>
        public bool IsConnected
        {
            get { return this._IsConnected; }
            // Raises IsConnectedChanged on every assignment, even when the value does not change.
            // So Clear on an object that is already disconnected still notifies handlers.
            private set
            {
                this._IsConnected = value;
                if (this.IsConnectedChanged != null)
                {
                    IsConnectedChanged(this, new EventArgs());
                }
            }
        }

        public event EventHandler IsConnectedChanged;
        public event EventHandler IsStatusUpdated;

        public BRIVIRIO.IO.BRIVIRIOClient Client { get; private set; }
        /// <summary>
        /// The constructor reads this value to size VideoWallPatterns, so the default of 32 sets
        /// that group's size. Setting PatternCount later does not resize the group.
        /// </summary>
        public override int PatternCount { get; set; } = 32;

        /// <summary>
        /// Page情報を含んだツリーを取得／設定する
        /// </summary>
        public PageTree PageTree { get; private set; }

        /// <summary>
        /// 依存ファイルを取得／設定する。
        /// </summary>
        public Dictionary<string, int> Dependency { get; private set; }

        /// <summary>
        /// Videowall complex partfor drawing を取得／設定する
        /// </summary>
        public MultiView.CombinationVideoGrid CombinationVideoGrid { get; set; } = new MultiView.CombinationVideoGrid();

        /// <summary>
        /// Videowallの共通パラメーターを格納するクラスを取得／設定する
        /// </summary>
        public FDX2SeriesVideoWallCommonParameterGroup VideoWallCommonParameters { get; private set; }

        /// <summary>
        /// 同系統でなく異系統のinput,output連結を有効にするかを取得／設定する。
        /// </summary>
        public bool IsLinkMultiWindow { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FDX2SeriesObject" /> class.
        /// </summary>
        /// <param name="socketPool">The socket pool.</param>
        /// <param name="serialPortPool">The serial port pool.</param>
        /// <param name="pageTree">The page tree.</param>
        public FDX2SeriesObject(BRIVIRIO.IO.SocketPool socketPool, BRIVIRIO.IO.SerialPortPool serialPortPool, PageTree pageTree, Dictionary<string, int> dependency)
        {
            this.VideoWallPatterns = new MultiDisplayPatternGroup(this.PatternCount);
            this.MultiDisplayGroups = new MultiDisplayGroupCollection();
            this.UnitIDs = new MultiDisplayUnitIDObservableCollection();
            this.ProductModelUnits = new ProductModelUnitGroup(Guid.NewGuid().ToString());
            this.Dispatcher = new BRIVIRIOFlux.Dispatcher();
            this.Clients = new BRIVIRIO.IO.ProductModelClientGroup(socketPool, serialPortPool);
            this.ProductInformationGroup = new ProductInformationGroup();
            this.SocketPool = socketPool;
            this.PageTree = pageTree;
            this.Dependency = dependency;
            this.VideoWallCommonParameters = new FDX2SeriesVideoWallCommonParameterGroup();

            // Group changes are mirrored into VideoWallCommonParameters through ChangeColleciton,
            // starting from the first change after construction.
            this.MultiDisplayGroups.CollectionChanged += ChangeColleciton;
            // ProductModelUnits subscribes to the same Dispatcher that Dispatch forwards payloads
            // to and that IfNeedInitObject clears on every connection.
            this.ProductModelUnits.Suscribe(this.Dispatcher);

            // From here on, every Add change to UnitIDs creates a model unit and a LAN client for
            // the new ID.
            this.UnitIDs.CollectionChanged += this.MultiDisplayUnitIDAdded;

            // Client is the single connection that ChangeConnection reconfigures. IfNeedInitObject
            // registers it with Clients under ProductID.
            this.Client = BRIVIRIO.IO.BRIVIRIOClientFactory.Create(this.SocketPool, serialPortPool);
        }

        /// <summary>
        /// Adds the information of product.
        /// </summary>
        /// <param name="product">The product.</param>
        public override void AddProductInfo(ProductInformation product)
        {
            // Adds the product only while the group holds 0 or 1 entries, so this method never
            // grows the group beyond 2. With 2 entries, the product is silently dropped.
            if (1 < this.ProductInformationGroup.Count)
            {
                return;
            }
            this.ProductInformationGroup.Add(product);
        }

        /// <summary>
        /// Adds the identifier of unit.
        /// </summary>
        /// <param name="product">The product.</param>
        /// <param name="fdx2VideoWallID">The monitorID.</param>
        public override void AddUnitID(ProductInformation product, string fdx2VideoWallID)
        {
            // Builds the unit ID from the product's model, host name and port number.
            this.UnitIDs.Add(product.Verison.Model, fdx2VideoWallID, product.HostName, product.PortNumber);
        }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <param name="fdx2VideoWallID">The monitorID.</param>
        /// <returns></returns>
        public override MultiDisplayUnitID GetID(string fdx2VideoWallID)
        {
            return this.UnitIDs.Search(fdx2VideoWallID);
        }

        /// <summary>
        /// Dispatches the specified payload.
        /// </summary>
        /// <param name="payload">The payload.</param>
        public void Dispatch(BRIVIRIOFlux.APIData payload)
        {
            this.Dispatcher.Dispatch(payload);
        }

        /// <summary>
        /// Determines whether this instance contains the specified product.
        /// </summary>
        /// <param name="product">The product.</param>
        /// <returns>The bool value.</returns>
        public bool Contains(ProductInformation product)
        {
            // Looks up by HostName, the same key that Contains(string ipAddress) uses, so a
            // product and its address match the same entry.
            return this.ProductInformationGroup.Contains(product.HostName);
        }

        /// <summary>
        /// Determines whether this instance contains the specified IP address.
        /// </summary>
        /// <param name="ipAddress">The IP address.</param>
        /// <returns>The bool value.</returns>
        public override bool Contains(string ipAddress)
        {
            return this.ProductInformationGroup.Contains(ipAddress);
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            // ProductID, the Dispatcher, and Client's LAN and serial settings are not reset here.
            // A later ChangeConnection therefore rebuilds the units under the same ProductID.
            this.ProductInformationGroup.Clear();
            // Clearing UnitIDs does not remove model units, because AddProductModelUnits only
            // reacts to Add changes. That is why ProductModelUnits and Clients are cleared
            // explicitly next.
            this.UnitIDs.Clear();
            this.ProductModelUnits.Clear();
            // ChangeColleciton has no case for a reset, so if clearing the groups raises one,
            // VideoWallCommonParameters keeps its entries.
            this.MultiDisplayGroups.Clear();
            this.Clients.Clear();
            // Without its clients the unit is no longer reachable, so the object reads as not
            // connected until ChangeConnection succeeds again.
            this.IsConnected = false;
        }

        /// <summary>
        /// Gets the monitors.
        /// </summary>
        /// <param name="groupName">The group name.</param>
        /// <returns></returns>
        public override List<ProductModelUnit> GetUnits(string groupName)
        {
            var result = new List<ProductModelUnit>();
            // Maps each monitor ID of the group to its product ID. Monitor IDs that share a
            // product ID yield the same unit again, and duplicates are kept.
            foreach (var id in this.MultiDisplayGroups[groupName].MonitorIDs)
            {
                string productID = FDX2SeriesPath.ExtractProductID(id);
                var unit = this.ProductModelUnits[productID];
                result.Add(unit);
            }
            return result;
        }
        /// <summary>
        /// Gets the unit ids.
        /// </summary>
        /// <param name="groupName">The group name.</param>
        /// <returns></returns>
        public override IEnumerable<MultiDisplayUnitID> GetIDs(string groupName)
        {
            var result = new List<MultiDisplayUnitID>();
            // Returns one result per monitor, in the order of the group's MonitorIDs.
            foreach (var id in this.MultiDisplayGroups[groupName].MonitorIDs)
            {
                var unitid = this.UnitIDs.Search(id);
                result.Add(unitid);
            }
            return result;
        }

        /// <summary>
        /// Searches the group.
        /// </summary>
        /// <param name="fdx2VideoWallID">The monitorID.</param>
        /// <returns></returns>
        public MultiDisplayGroup SearchGroup(string fdx2VideoWallID)
        {
            return this.MultiDisplayGroups.Search(fdx2VideoWallID);
        }

        /// <summary>
        /// Searches the group ids.
        /// </summary>
        /// <param name="fdx2VideoWallID">The monitorID.</param>
        /// <returns></returns>
        public override IEnumerable<MultiDisplayUnitID> SearchSameGroupIDs(string fdx2VideoWallID)
        {
            var group = this.SearchGroup(fdx2VideoWallID);
            var result = new List<MultiDisplayUnitID>();
            // Collects every monitor of the group except fdx2VideoWallID itself, in MonitorIDs
            // order.
            foreach (var id in group.MonitorIDs)
            {
                if (id == fdx2VideoWallID)
                {
                    continue;
                }
                result.Add(this.UnitIDs.Search(id));
            }
            return result;
        }

        /// <summary>
        /// Searches the IP address.
        /// </summary>
        /// <param name="fdx2VideoWallID">The monitorID.</param>
        /// <returns></returns>
        public string SearchIPAddress(string fdx2VideoWallID)
        {
            string result = string.Empty;

            // Scans all IDs without stopping, so when several share the ID, the last one's address
            // wins. With no match, the result stays empty.
            foreach (var id in this.UnitIDs)
            {
                if (id.ID != fdx2VideoWallID)
                {
                    continue;
                }
                result = id.IPAddress;
            }
            return result;
        }

        /// <summary>
        /// Writes to unit all.
        /// </summary>
        public override void WriteToUnitAll()
        {
            // Written only when some group links an output. The settings are held under the unit's
            // product ID, so they go once through the connected client, not the channel clients.
            var ids = this.GetGroupLinkedIDs();

            // GetGroupLinkedIDs adds an ID once for each group containing it, so Distinct keeps a
            // product ID from being sent twice.
            this.Clients.ApplyAllSettingToUnit(ids.Select(s => s.IDToProductIDInFDX2Series()).Distinct());
        }

        /// <summary>
        /// Writes the backup data to unit.
        /// </summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="restoreCommand">The restore command.</param>
        /// <returns>The MessageResult object.</returns>
        public override MessageResult WriteBackupDataToUnit(string ipAddress, string restoreCommand)
        {
            // ipAddress is not used. The command goes through the client registered under
            // ProductID.
            return this.Clients[this.ProductID].SendToUnit(restoreCommand);
        }

        /// <summary>
        /// Writes the reboot to unit.
        /// </summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="restoreCommand">The restore command.</param>
        /// <returns>The MessageResult object.</returns>
        public override MessageResult WriteRebootToUnit(string ipAddress, string restoreCommand)
        {
            // Uses the same client as the backup write but with different send arguments.
            // ipAddress is likewise not used.
            return this.Clients[this.ProductID].SendToUnit(restoreCommand, 1, 30000);
        }
        
        /// <summary>
        /// Gets the menu query.
        /// </summary>
        /// <returns></returns>
        public override IVideoWallMenuQueryService GetMenuQuery()
        {
            return new FDX2SeriesVideoWallMenuQueryService(this);
        }

        /// <summary>
        /// 指定したLAN接続設定を通じて機器接続を行います。
        /// </summary>
        /// <param name="lanConnectionSettings">接続対象のLAN設定</param>
        /// <returns>接続成功ならtrue</returns>
        public bool ChangeConnection(LANConnectionSettings lanConnectionSettings, BRIVIRIO.IO.RSConnectionSettings rsConnectionSettings)
        {
            // Client settings change before the unit is queried. A failed attempt therefore leaves
            // Client pointed at the new settings, while the earlier units and IDs stay in place.
            this.Client.ChangeLANSetting(lanConnectionSettings.HostName, lanConnectionSettings.PortNumber);
            this.Client.ChangeRSSetting(rsConnectionSettings.ComPort, rsConnectionSettings.Settings);
            var result = this.Client.SendToUnitRetry(BRIVIRIO.IO.VersionInfomationCommand.CreateGetCommand(), 2, 500);
            if (!result.IsSuccess)
            {
                return false;
            }
            VersionInformation version = null;
            try
            {
                // Only an ArgumentException from Parse is turned into false. Any other exception
                // leaves this method.
                version = BRIVIRIO.IO.VersionInfomationCommand.Parse(result.Message);
            }
            catch (ArgumentException)
            {
                return false;
            }
            // The old unit state is cleared only after a valid version has been read.
            // MultiDisplayGroups is kept so that IfNeedInitObject can relink its monitors to the
            // new IDs.
            this.ProductInformationGroup.Clear();
            this.UnitIDs.Clear();
            this.ProductModelUnits.Clear();
            this.Clients.Clear();

            // Removes command handlers from the previous connection before the clients are rebuilt
            // around Client.
            this.Client.ClearAllEventToCommandReceived();
            var info = new ProductInformation(lanConnectionSettings.HostName, lanConnectionSettings.PortNumber, version);
            this.ProductInformationGroup.Add(info);
            // If this step fails, the collections have already been cleared, and IsConnected keeps
            // whatever value it had before.
            if (!this.IfNeedInitObject(version, info))
            {
                return false;
            }
            this.IsConnected = true;

            return true; 
        }

        /// <summary>
        /// コピー
        /// </summary>
        public void Copy(MultiDisplayUnitID source, IEnumerable<MultiDisplayUnitID> destinations)
        {
            var copier = new FDX2SeriesChannnelCopy(this);

            copier.Copy(source,destinations);
        }
        public void StartRemoteControl(Action countSequenceAction = null)
        {
            var updater = new FDX2SeriesGetRemoteControlStartStatusClient(this, this.ProductID);
            updater.GetStatusFromUnit(countSequenceAction);
            // IsStatusUpdated is raised once GetStatusFromUnit returns, whatever that call
            // achieved. An exception from that call skips the event.
            if (this.IsStatusUpdated != null)
            {
                this.IsStatusUpdated(this,new EventArgs());
            }
        }
        public int GetTotalSequenceCount()
        {
            // Reads TotalSequenceCount from a new status client without calling GetStatusFromUnit
            // first.
            var updater = new FDX2SeriesGetRemoteControlStartStatusClient(this, this.ProductID);
            return updater.TotalSequenceCount;
        }

        string _ProductID { get; set; }
        /// <summary>
        /// ProductIDを取得する
        /// </summary>
        public string ProductID
        {
            get
            {
                // The GUID is created on first read and never reset, not even by Clear. Every
                // reconnect therefore keys the main unit and its client under the same GUID.
                if (string.IsNullOrEmpty(this._ProductID))
                {
                    this._ProductID = Guid.NewGuid().ToString();
                }
                return this._ProductID;
            }
        }
        public ProductModelUnit Unit
        {
            get
            {
                // Throws while no model units exist, that is, before ChangeConnection succeeds or
                // after Clear. The unit itself is then looked up by ProductID.
                if(this.ProductModelUnits.Count() < 1)
                {
                    throw new InvalidOperationException();
                }
                return this.ProductModelUnits[this.ProductID];
            }
        }

        /// <summary>
        /// 接続している機器のモデル
        /// </summary>
        public ProductModel ProductModel => this.Unit.ProductModel;

        public VersionInformation Version
        {
            get
            {
                if (this.ProductInformationGroup.Count() < 1)
                {
                    throw new InvalidOperationException();
                }
                // Takes the version from the first product entry. ChangeConnection makes this the
                // only entry.
                return this.ProductInformationGroup.First().Verison;
            }
        }
        public bool IsAudioBoardUsed()
        {
            try
            {
                // The bound is strict, so a converted value of 1.03 returns true here, while
                // Is12SDIUsed needs at least 1.05. With no product information, Version throws and
                // the result is false.
                return 1.02 < VersionHelper.ConvertValue(this.Version.FirmwareVersion);
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        public bool Is12SDIUsed()
        {
            try
            {
                // The bound is inclusive, so exactly 1.05 counts. Exceptions from ConvertValue
                // other than InvalidOperationException propagate.
                return 1.05 <= VersionHelper.ConvertValue(this.Version.FirmwareVersion);
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }
        private void MultiDisplayUnitIDAdded(object sender, EventArgs e)
        {
            // The handler is typed on EventArgs, so anything other than collection change
            // arguments is rejected with ArgumentException.
            if (!(e is System.Collections.Specialized.NotifyCollectionChangedEventArgs))
            {
                throw new ArgumentException();
            }
            System.Collections.Specialized.NotifyCollectionChangedEventArgs arg =
                (System.Collections.Specialized.NotifyCollectionChangedEventArgs)e;

            this.AddProductModelUnits(arg);
        }

        private void AddProductModelUnits(System.Collections.Specialized.NotifyCollectionChangedEventArgs arg)
        {
            // Remove, Replace and Reset changes are ignored, so units and clients added here
            // outlive their IDs until they are cleared explicitly.
            if (!(arg.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add))
            {
                return;
            }
            foreach (MultiDisplayUnitID id in arg.NewItems)
            {
                this.AddProductModelUnit(id);
                this.AddBRIVIRIOCommandClients(id);
            }
        }

        private void AddProductModelUnit(MultiDisplayUnitID id)
        {
            // Units added this way get the fixed version 1.00.00 and are keyed by the full unit
            // ID, not by ProductID.
            this.ProductModelUnits.Add(id.ID, id.Model, "1.00.00");
        }

        private void AddBRIVIRIOCommandClients(MultiDisplayUnitID id)
        {
            var unit = ProductModelUnits[id.ID];
            // The LAN client always uses port 1100, whatever port the ID holds.
            this.Clients.AddLANConnection(unit, this.Dispatcher, id.IPAddress, 1100);
        }

        /// <summary>
        /// The nested loops add an ID once for each group whose MonitorIDs contains it, so an ID
        /// that appears in two groups is returned twice.
        /// </summary>
        private List<MultiDisplayUnitID> GetGroupLinkedIDs()
        {
            var result = new List<MultiDisplayUnitID>();
            foreach(var u in this.UnitIDs)
            {
                foreach(var group in this.MultiDisplayGroups)
                {
                    if(group.MonitorIDs.Contains(u.ID))
                    {
                        result.Add(u);
                    }
                }
            }
            return result;
        }

        private void ChangeColleciton(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    // Only the first new or old item is handled. A change carrying several groups
                    // registers parameters for only one of them.
                    var addedGroup = (MultiDisplayGroup)e.NewItems[0];
                    this.VideoWallCommonParameters.Add(addedGroup, FDX2SeriesVideoWallCommonParameter.Default);
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    var removeGroup = (MultiDisplayGroup)e.OldItems[0];
                    this.VideoWallCommonParameters.Remove(removeGroup);
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                    var beforeGroup = (MultiDisplayGroup)e.OldItems[0];
                    var afterGroup = (MultiDisplayGroup)e.NewItems[0];
                    this.VideoWallCommonParameters.Remove(beforeGroup);
                    // Replacing a group discards its parameters and starts the new group from
                    // Default, not from the old values.
                    this.VideoWallCommonParameters.Add(afterGroup, FDX2SeriesVideoWallCommonParameter.Default);
                    break;
                default:
                    break;
            }
        }

        private bool IfNeedInitObject(VersionInformation version, ProductInformation productInformation)
        {
            var productID = this.ProductID;
            // The Dispatcher is cleared before the new unit and client are set up with it.
            this.Dispatcher.Clear();
            try
            {
                var firmVersion = this.ConvertVersionText(version.FirmwareVersion);
                // The main unit is keyed by ProductID and stored with the normalised firmware
                // version, so, for example, 01.02.03 becomes 1.02.03.
                this.ProductModelUnits.Add(productID, version.Model, firmVersion);
                this.Clients.Add(this.ProductModelUnits[productID], this.Dispatcher, this.Client);
                // Creates one unit ID per output, from ProductID and channel numbers 1 to
                // Output(). Each Add that raises an Add change also runs MultiDisplayUnitIDAdded,
                // and existing groups are relinked to the new ID.
                for (int i = 1; i <= version.Model.Output(); i++)
                {
                    string unitID = FDX2SeriesPath.CreatePath(productID, i);
                    var hostAdress = new MultiDisplayUnitID(version.Model, unitID, productInformation.HostName, productInformation.PortNumber);
                    this.UnitIDs.Add(hostAdress);
                    this.MultiDisplayGroups.ChangeLinkIDOfSameID(hostAdress);
                }
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }

        }

        private string ConvertVersionText(string firmwareVersion)
        {
            // Only the first dot-separated segment is rewritten: leading zeros and any non-digit
            // characters are dropped, while later zeros are kept. So 01.02.03 becomes 1.02.03,
            // 10.00.01 stays 10.00.01, and 00.02.03 becomes .02.03 because its first part ends up
            // empty.
            var sp = firmwareVersion.Split('.');
            var n = string.Empty;
            var head2 = sp.First();
            for (int i = 0; i <= head2.Length - 1; i++)
            {
                switch (head2[i])
                {
                    case '0':
                        if (string.IsNullOrEmpty(n))
                        {
                            continue;
                        }
                        n += head2[i].ToString();
                        break;
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                        n += head2[i].ToString();
                        break;
                    default:
                        break;
                }
            }
            // The version needs at least three segments. Fewer throws IndexOutOfRangeException,
            // which IfNeedInitObject's ArgumentException handler does not catch. Any segments
            // after the third are dropped.
            return string.Join(".", new string[] { n, sp[1], sp[2] });
        }
    }
}
