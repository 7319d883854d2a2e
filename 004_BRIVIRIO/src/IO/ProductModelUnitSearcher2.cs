/*
 * Finds units whose model is in a target list within an address range. Each host that answers a
 * ping is sent the version query over a pooled socket on the current port. Its reply is kept only
 * if the parsed model is in the list. The pinging and the queries run on background tasks, one
 * host at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BRIVIRIO.IO
{
    public class ProductModelUnitSearcher2
    {
        private List<ProductModel> TargetModels { get; set; }
        private LANConnection Connection { get; set; }
        private int PortNumber { get; set; }
        private SocketPool SocketPool { get; set; }

        /// <summary>
        /// An empty target list causes every host to be rejected. The starting connection is made
        /// outside the pool and is replaced by a pooled one on the first query.
        /// </summary>
        public ProductModelUnitSearcher2(SocketPool socketPool, List<ProductModel> targetModels, int initPortNumber)
        {
            this.TargetModels = targetModels;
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
        /// Send failures happen outside the try and reach the caller. An InvalidCastException or
        /// any ArgumentException from parsing gives null, like a model that is not in the list, and
        /// other exceptions are rethrown. Membership uses List.Contains, so models are compared
        /// with Equals.
        /// </summary>
        public ProductInformation SendCommandByIsExistSerchTarget(string hostName)
        {
            Connection = this.SocketPool.GetSocket(hostName, PortNumber);

            var result = Connection.SendMessage(VersionInfomationCommand.CreateGetCommand(), true, 3, true);
            try
            {
                Console.WriteLine("GIV Message:" + result.Message + "IP Address:" + hostName);
                var info = VersionInfomationCommand.Parse(result.Message);

                if (!TargetModels.Contains(info.Model))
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

        public void ChangePortNumber(int portNumber)
        {
            this.PortNumber = portNumber;
        }
    }
}
