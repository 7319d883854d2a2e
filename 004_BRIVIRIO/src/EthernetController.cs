/*
 * Wraps network settings as text values: an IP address, a gateway address, a subnet mask and a MAC
 * address. Each keeps the whole address as one string, and its numbered getters split that string
 * on every read, using '.' for the IP-style types and '-' for the MAC, returning the parts as
 * text. The IP and mask types validate in both constructors and throw ArgumentException on bad
 * input. The MAC type stores whatever it is given. Each Empty property builds a new default
 * instance per read.
 */
using System.Linq;

namespace BRIVIRIO
{
    public class IPAddressValueObject
    {
        protected string HostName { get; set; }

        /// <summary>
        /// A stored address without four dot-separated parts, such as IPv6 text that IsIPAddress
        /// accepts, makes the higher-numbered getters throw IndexOutOfRangeException.
        /// </summary>
        public string DotAddress1
        {
            get
            {
                return this.HostName.Split('.')[0];
            }
        }

        public string DotAddress2
        {
            get
            {
                return this.HostName.Split('.')[1];
            }
        }

        public string DotAddress3
        {
            get
            {
                return this.HostName.Split('.')[2];
            }
        }

        public string DotAddress4
        {
            get
            {
                return this.HostName.Split('.')[3];
            }
        }

        public IPAddressValueObject(string hostName)
        {
            if (!IPAddressValueObject.IsIPAddress(hostName))
            {
                throw new System.ArgumentException();
            }
            this.HostName = hostName;
        }

        /// <summary>
        /// Joins the four numbers with dots in the given order, and that text must pass IsIPAddress
        /// or ArgumentException is thrown.
        /// </summary>
        public IPAddressValueObject(int dotAddress1, int dotAddress2, int dotAddress3, int dotAddress4)
        {
            var hostName = string.Join(".", dotAddress1, dotAddress2, dotAddress3, dotAddress4);
            if (!IPAddressValueObject.IsIPAddress(hostName))
            {
                throw new System.ArgumentException();
            }

            this.HostName = hostName;
        }

        /// <summary>
        /// Calls System.Net.IPAddress.TryParse and discards the parsed address, so acceptance
        /// follows that parser, which also takes IPv6 text.
        /// </summary>
        public static bool IsIPAddress(string hostName)
        {
            System.Net.IPAddress address;
            return System.Net.IPAddress.TryParse(hostName, out address);
        }

        public static IPAddressValueObject Empty
        {
            get
            {
                return new IPAddressValueObject("192.168.1.199");
            }
        }
    }

    public class GatewayAddressValueObject : IPAddressValueObject
    {
        /// <summary>
        /// The base constructor has already validated and stored hostName, so an invalid address
        /// throws ArgumentException from the base call.
        /// </summary>
        public GatewayAddressValueObject(string hostName)
            : base(hostName)
        {
            if (!IPAddressValueObject.IsIPAddress(hostName))
            {
                throw new System.ArgumentException();
            }
            this.HostName = hostName;
        }

        /// <summary>
        /// 'new' hides IPAddressValueObject.Empty, so reading Empty through this type returns a
        /// GatewayAddressValueObject with its own default.
        /// </summary>
        public static new GatewayAddressValueObject Empty
        {
            get
            {
                return new GatewayAddressValueObject("192.168.1.200");
            }
        }
    }

    public class SubnetMaskValueObject
    {
        private string HostName { get; set; }

        public string DotAddress1
        {
            get
            {
                return this.HostName.Split('.')[0];
            }
        }

        public string DotAddress2
        {
            get
            {
                return this.HostName.Split('.')[1];
            }
        }

        public string DotAddress3
        {
            get
            {
                return this.HostName.Split('.')[2];
            }
        }

        public string DotAddress4
        {
            get
            {
                return this.HostName.Split('.')[3];
            }
        }

        public SubnetMaskValueObject(string hostName)
        {
            if (!SubnetMaskValueObject.IsSubnetMask(hostName))
            {
                throw new System.ArgumentException();
            }

            this.HostName = hostName;
        }

        public SubnetMaskValueObject(int dotAddress1, int dotAddress2, int dotAddress3, int dotAddress4)
        {
            var hostName = string.Join(".", dotAddress1, dotAddress2, dotAddress3, dotAddress4);
            if (!SubnetMaskValueObject.IsSubnetMask(hostName))
            {
                throw new System.ArgumentException();
            }

            this.HostName = hostName;
        }

        /// <summary>
        /// Turns each dotted part into an 8-digit binary string, joins them into 32 digits and
        /// walks them left to right; once a 0 has been seen, any later 1 returns false. So only
        /// masks made of leading ones pass. Parts 255, 255, 255, 0 give 24 ones then 8 zeros and
        /// pass, while 255, 0, 255, 0 fails at the first 1 after the zeros. All-zero and all-ones
        /// masks both pass.
        /// </summary>
        public static bool IsSubnetMask(string hostName)
        {
            if (!IPAddressValueObject.IsIPAddress(hostName))
            {
                return false;
            }
            var intAddresses = hostName.Split('.').Select(s => System.Convert.ToInt32(s)).ToArray();
            var strAddresses = string.Join("", intAddresses.Select(s => System.Convert.ToString(s, 2).PadLeft(8, '0')));
            var containedZeros = false;
            foreach (var bit in Enumerable.Range(0, strAddresses.Length))
            {
                if (strAddresses.Substring(bit, 1) == "1")
                {
                    if (containedZeros)
                    {
                        return false;
                    }
                }
                else
                {
                    containedZeros = true;
                }
            }
            return true;
        }

        public static SubnetMaskValueObject Empty
        {
            get
            {
                return new SubnetMaskValueObject("255.255.255.0");
            }
        }
    }

    public class MACAddressValueObject
    {
        private string Addresses { get; set; }

        public string Address1
        {
            get
            {
                return this.Addresses.Split('-')[0];
            }
        }

        public string Address2
        {
            get
            {
                return this.Addresses.Split('-')[1];
            }
        }

        public string Address3
        {
            get
            {
                return this.Addresses.Split('-')[2];
            }
        }

        public string Address4
        {
            get
            {
                return this.Addresses.Split('-')[3];
            }
        }

        public string Address5
        {
            get
            {
                return this.Addresses.Split('-')[4];
            }
        }

        public string Address6
        {
            get
            {
                return this.Addresses.Split('-')[5];
            }
        }

        /// <summary>
        /// No format check is made, so any string is stored. If it has fewer than six '-'-separated
        /// parts, the AddressN getters for the missing parts throw IndexOutOfRangeException.
        /// </summary>
        public MACAddressValueObject(string addresses)
        {
            this.Addresses = addresses;
        }

        /// <summary>
        /// Joins the six parts with '-' in order. The parts are not checked, so a part that itself
        /// contains '-' shifts the later getters.
        /// </summary>
        public MACAddressValueObject(string address1, string address2, string address3, string address4, string address5, string address6)
        {
            string addresses = string.Join("-", new string[]{ address1, address2, address3, address4, address5, address6 });
            this.Addresses = addresses;
        }

        public static MACAddressValueObject Empty
        {
            get
            {
                return new MACAddressValueObject("00-08-E5-5F-00-00");
            }
        }
    }
}
