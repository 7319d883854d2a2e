/*
 * Converts between dotted IPv4 text and a number so that address ranges can be walked with a
 * counter, and checks address text. The two conversions undo each other for values from 0 to 2^32
 * - 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace BRIVIRIO.IO
{
    public static class IPAddressConverter
    {
        /// <summary>
        /// Reversing the network-order bytes and reading them as a long on a little-endian machine
        /// puts the first part highest: parts 1, 2, 3, 4 give 16909060. IPv6 text yields 16 bytes,
        /// too many for the 8-byte buffer, so Array.Copy throws.
        /// </summary>
        public static long HostNameToValue(string hostName)
        {
            var addressBytes = IPAddress.Parse(hostName).GetAddressBytes().Reverse().ToArray();
            var bytes = new byte[sizeof(long)];
            Array.Copy(addressBytes, bytes, addressBytes.Length);
            return BitConverter.ToInt64(bytes, 0);
        }

        /// <summary>
        /// Peels off base-256 digits from the top: 16909060 gives 1, its remainder 131844 gives 2,
        /// then 772 gives 3, leaving 4.
        /// </summary>
        public static string ValueToHostName(long value)
        {
            var firstSegment = Convert.ToInt32(Math.Floor(value / Math.Pow(256, 3)));
            var secoundSegment = Convert.ToInt32(Math.Floor((value - firstSegment * Math.Pow(256, 3)) / Math.Pow(256, 2)));
            var thirdSegment = Convert.ToInt32(Math.Floor((value - firstSegment * Math.Pow(256, 3) - secoundSegment * Math.Pow(256, 2)) / Math.Pow(256, 1)));
            var fourthSegment = Convert.ToInt32(Math.Floor((value - firstSegment * Math.Pow(256, 3) - secoundSegment * Math.Pow(256, 2) - Math.Pow(256, 1) * thirdSegment) / Math.Pow(256, 0)));

            return firstSegment + "." + secoundSegment + "." + thirdSegment + "." + fourthSegment;
        }

        /// <summary>
        /// Inclusive at both ends. If the last address is below the start, the list is empty.
        /// </summary>
        public static List<string> GetHostNames(string startHostName,string lastHostName)
        {
            var startValue = HostNameToValue(startHostName);
            var lastValue = HostNameToValue(lastHostName);
            var ipAddressList = new List<string>();

            for (long i = startValue; i <= lastValue; i++)
            {
                var hostName = IPAddressConverter.ValueToHostName(i);

                ipAddressList.Add(hostName);
            }

            return ipAddressList;
        }

        /// <summary>
        /// Needs exactly four dot-separated parts, each an int from 0 to 255, and rejects the
        /// all-zero address. Three parts, or a part of 256, return false.
        /// </summary>
        public static bool IsIPv4(string hostName)
        {
            var values = hostName.Split('.');

            if (values.Length != 4) return false;
            int[] parseNums = new int[4];

            for (int i = 0; i <= values.Length - 1; i++)
            {
                if (!int.TryParse(values[i], out parseNums[i])) return false;
                if (parseNums[i] < 0 || parseNums[i] > 255) return false;
            }

            //全部0ならIPv4じゃない
            if (parseNums[0] == 0 &&
                parseNums[1] == 0 &&
                parseNums[2] == 0 &&
                parseNums[3] == 0) return false;

            return true;
        }

        //同一セグメントか判定する
        public static bool IsSameSegment(string firstHostName, string secoundHostName)
        {
            if (!IsIPv4(firstHostName))
            {
                throw new ArgumentException();
            }

            if (!IsIPv4(secoundHostName))
            {
                throw new ArgumentException();
            }

            var firstHostNames = firstHostName.Split('.');
            var secoundHostNames = secoundHostName.Split('.');

            if (firstHostNames[0] != secoundHostNames[0]) return false;
            if (firstHostNames[1] != secoundHostNames[1]) return false;
            if (firstHostNames[2] != secoundHostNames[2]) return false;

            return true;
        }
    }
}
