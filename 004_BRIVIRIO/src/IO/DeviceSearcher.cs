/*
 * Finds which addresses in an inclusive range answer a ping. Both ends become numbers through
 * IPAddressConverter, each number in between is turned back into text and pinged, and the
 * responders are returned in ascending order.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace BRIVIRIO.IO
{
    public static class DeviceSearcher
    {
        public static async Task<List<string>> Search(string startHostName, string lastHostName)
        {
            long startValue = IPAddressConverter.HostNameToValue(startHostName);
            long lastValue = IPAddressConverter.HostNameToValue(lastHostName);

            return await Search(startValue, lastValue);
        }

        /// <summary>
        /// The range is checked before the task starts, so a reversed range throws
        /// ArgumentException at once. Pings run one at a time with a 500 ms timeout each, so 256
        /// silent addresses take about two minutes.
        /// </summary>
        public static Task<List<string>> Search(long startValue, long lastValue)
        {
            if (lastValue < startValue)
            {
                throw new ArgumentException();
            }

            return Task.Run(() =>
            {
                var exsistHostNameList = new List<string>();
                Console.WriteLine("Start:" + IPAddressConverter.ValueToHostName(startValue));
                Console.WriteLine("Last:" + IPAddressConverter.ValueToHostName(lastValue));
                for (long l = startValue; l <= lastValue; l++)
                {
                    var hostName = IPAddressConverter.ValueToHostName(l);

                    if (PingSearcher.SendPing(hostName))
                    {
                        exsistHostNameList.Add(hostName);
                    }
                }

                return exsistHostNameList;
            });
        }
    }
}
