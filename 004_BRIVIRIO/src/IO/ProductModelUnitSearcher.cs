/*
 * Finds units of one product model in an address range. Each host that answers a ping is sent the
 * version query over a pooled socket on the current port. Its reply is kept only if the parsed
 * model matches. The pinging and the queries run on background tasks, one host at a time.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BRIVIRIO.IO
{
    public class ProductModelUnitSearcher
    {
        private ProductModel Model { get; set; }
        private LANConnection Connection { get; set; }
        private int PortNumber { get; set; }
        private SocketPool SocketPool { get; set; }

        /// <summary>
        /// The first connection targets a fixed default host and is made outside the pool. The
        /// first query replaces it with a pooled one.
        /// </summary>
        public ProductModelUnitSearcher(SocketPool socketPool,ProductModel model, int initPortNumber)
        {
            this.Model = model;
            this.PortNumber = initPortNumber;
            this.SocketPool = socketPool;
            this.Connection = new LANConnection("192.168.1.199", initPortNumber);
        }

        public async Task<List<ProductInformation>> Search(string startHostName, string lastHostName)
        {
            var exsistDeviceHostNames = await DeviceSearcher.Search(startHostName, lastHostName);

            return await Task.Run(() =>
            {
                List<ProductInformation> exsistInformations = new List<ProductInformation>();

                foreach (string hostName in exsistDeviceHostNames)
                {
                    var info = SendCommandByIsExistSerchTarget(hostName);
                    if (info == null)
                        continue;

                    exsistInformations.Add(info);
                }

                return exsistInformations;
            });
        }

        /// <summary>
        /// The send sits outside the try, so send failures reach the caller. A parse that throws
        /// InvalidCastException or any ArgumentException gives null, as a model mismatch does, and
        /// other exceptions are rethrown unchanged. Each probed host leaves a connection in the
        /// pool.
        /// </summary>
        public ProductInformation SendCommandByIsExistSerchTarget(string hostName)
        {
            Connection = this.SocketPool.GetSocket(hostName, PortNumber);

            var result = Connection.SendMessage(VersionInfomationCommand.CreateGetCommand(), true, 3, true);
            try
            {
                Console.WriteLine("GIV Message:" + result.Message + "IP Address:" + hostName);
                var info = VersionInfomationCommand.Parse(result.Message);

                if (Model != info.Model)
                {
                    return null;
                }

                return new ProductInformation(hostName, Connection.PortNumber, info);

            }
            catch (Exception ex)
            {
                if (ex is InvalidCastException)
                {
                    //何もしない
                    return null;
                }
                else if (ex is ArgumentException)
                {
                    //何もしない
                    return null;
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Affects later queries only; connections on the old port stay pooled.
        /// </summary>
        public void ChangePortNumber(int portNumber)
        {
            this.PortNumber = portNumber;
        }

        public void ChangeModel(ProductModel model)
        {
            this.Model = model;
        }
    }
}
