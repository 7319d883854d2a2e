/*
 * Tells whether one host answers a single ping within 500 ms and writes the outcome to trace
 * output.
 */
using System;
using System.Net.NetworkInformation;
using System.Diagnostics;

namespace BRIVIRIO.IO
{
    public static class PingSearcher
    {
        /// <summary>
        /// Any status other than Success gives false, as does a PingException, which is logged to
        /// the console. A null host throws ArgumentNullException, which the catch does not handle,
        /// so it reaches the caller.
        /// </summary>
        public static bool SendPing(string hostName)
        {
            try
            {
                if (hostName == null) throw new ArgumentNullException();

                System.Net.NetworkInformation.Ping ping = new Ping();
                var result = ping.Send(hostName, 500);

                if (result.Status == IPStatus.Success)
                {
                    Trace.WriteLine(hostName + ":○");
                    return true;
                }
                else
                {
                    Trace.WriteLine(hostName + ":×");
                    Trace.WriteLine(result.Status.ToString());
                    return false;
                }
            }
            catch (PingException p)
            {
                Console.WriteLine(hostName + ":" + p.Message);
                return false;
            }
        }
    }
}
