/*
 * Keeps one ProductModelClient per unit, found by product ID, and passes commands and setting
 * transfers on to them. New LAN clients draw on the socket and serial-port pools given at
 * construction. Every send passes CompleatedAction to the client, and multi-unit methods work one
 * ID at a time in the order given.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.IO
{
    public class ProductModelClientGroup
    {
        public Action<MessageResult> CompleatedAction { get; set; }

        private List<ProductModelClient> Clients { get; set; }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown ID. Add does not check for duplicates, so
        /// when two clients share an ID the first one added wins.
        /// </summary>
        public ProductModelClient this[string productID]
        {
            get
            {
                if (!Clients.Any(s => s.ProductID == productID))
                {
                    throw new KeyNotFoundException();
                }

                return Clients.First(s => s.ProductID == productID);
            }
        }

        private SocketPool SocketPool { get; set; }
        private SerialPortPool SerialPortPool { get; set; }

        public ProductModelClientGroup(SocketPool socketPool,SerialPortPool serialPortPool)
        {
            this.Clients = new List<ProductModelClient>();
            this.SocketPool = socketPool;
            this.SerialPortPool = serialPortPool;
        }

        public void Add(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher,BRIVIRIOClient client)
        {
            Clients.Add(new ProductModelClient(unit, client, dispatcher));
        }

        public void AddLANConnection(ProductModelUnit unit,BRIVIRIOFlux.Dispatcher dispatcher,string ipAddress, int portNumber)
        {
            var client = BRIVIRIOClientFactory.Create(this.SocketPool, this.SerialPortPool);

            client.LANConnectionSettings = new LANConnectionSettings(ipAddress, portNumber);
            client.CurrentConnection = ConnectionType.LAN;

            Clients.Add(new ProductModelClient(unit, client, dispatcher));
        }

        /// <summary>
        /// Also closes and drops every connection in the shared socket pool, including any used by
        /// other holders of that pool. The serial-port pool is left untouched.
        /// </summary>
        public void Clear()
        {
            Clients.Clear();
            this.SocketPool.Clear();
        }

        public MessageResult SendToUnit(string productID, string brivirioCommand)
        {
            return this[productID].SendToUnit(brivirioCommand,this.CompleatedAction);
        }

        /// <summary>
        /// Results follow the order of productIDs. An unknown ID throws midway, after the earlier
        /// units have already received the command.
        /// </summary>
        public AggregateMessageResult SendToUnits(IEnumerable<string> productIDs, string brivirioCommand)
        {
            List<MessageResult> messageResults = new List<MessageResult>();

            foreach (var productID in productIDs)
            {
                var result = this.SendToUnit(productID, brivirioCommand);
                messageResults.Add(result);
            }

            return new AggregateMessageResult(messageResults);
        }

        /// <summary>
        /// Stops at the first unknown ID, with the earlier units already updated. The two methods
        /// below behave the same way.
        /// </summary>
        public void ApplyAllSettingToUnit(IEnumerable<string> productIDs)
        {
            foreach (var productID in productIDs)
            {
                this[productID].ApplyAllSettingToUnit();
            }
        }

        public void ApplyCopySettingToUnit(IEnumerable<string> productIDs)
        {
            foreach (var productID in productIDs)
            {
                this[productID].ApplyCopySettingToUnit();
            }
        }

        public virtual void LoadAllSettingToUnit(IEnumerable<string> productIDs)
        {
            foreach (var productID in productIDs)
            {
                this[productID].LoadAllSettingToUnit();
            }
        }
    }
}
