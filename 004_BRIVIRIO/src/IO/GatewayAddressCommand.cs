/*
 * Builds the set and get text for the LAN settings: gateway, IP address and subnet mask as four
 * dot parts, plus LAN function, port settings and the MAC address query. Create overloads read the
 * stored value, cast it to the expected type and format it. The path is either built from the
 * unit's ProductID and a LANMenu entry or given by the caller. CreateSendCommand and
 * CreateSetCommand format a value the caller already holds. TCPPortCommand and ControlPortCommand
 * share the @SLP and @GLP prefixes but lay out their parameters differently.
 */
using System.Linq;

namespace BRIVIRIO.IO
{
    public static class GatewayAddressCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            // The value is read from the LANMenu.GatewayAddress path and cast to
            // GatewayAddressValueObject. A different stored type throws InvalidCastException.
            string path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, LANMenu.GatewayAddress);

            GatewayAddressValueObject value = (GatewayAddressValueObject)unit.GetValue(path);

            // With DotAddress1 to 4 of 192, 168, 0 and 1 this yields "@SGW,192,168,0,1", the same
            // text CreateSendCommand builds.
            return "@SGW," + value.DotAddress1 + "," + value.DotAddress2 + "," + value.DotAddress3 + "," + value.DotAddress4;
        }

        public static string CreateSendCommand(GatewayAddressValueObject value)
        {
            return string.Join(",", "@SGW", value.DotAddress1, value.DotAddress2, value.DotAddress3, value.DotAddress4);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GGW";
        }
    }

    public static class IPAddressCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            string path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, LANMenu.IPAddress);

            // The cast throws InvalidCastException if the IPAddress path holds any other type.
            IPAddressValueObject value = (IPAddressValueObject)unit.GetValue(path);

            return "@SIP," + value.DotAddress1 + "," + value.DotAddress2 + "," + value.DotAddress3 + "," + value.DotAddress4;
        }

        public static string CreateSendCommand(IPAddressValueObject value)
        {
            return string.Join(",", "@SIP", value.DotAddress1, value.DotAddress2, value.DotAddress3, value.DotAddress4);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GIP";
        }
    }

    public static class LANFunctionCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            int value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(int number, int mode)
        {
            // For number 1 and mode 0 this yields "@SLF,1,0".
            return string.Join(",", "@SLF", number, mode);
        }

        public static string CreateGetCommand()
        {
            return "@GLF";
        }
    }

    public static class TCPPortCommand
    {
        public static string Create(string path, int number, ProductModelUnit unit)
        {
            int value = (int)unit.GetValue(path);

            return CreateSendCommand(number, value);
        }

        public static string CreateSendCommand(int number, int portNumber)
        {
            // The layout here is "@SLP,number,port", while ControlPortCommand writes
            // "@SLP,port,flag"; with number 1 and port 5000 this gives "@SLP,1,5000".
            return string.Join(",", "@SLP", number, portNumber);
        }

        public static string CreateGetCommand()
        {
            return "@GLP";
        }
    }

    public static class MACAddressCommand
    {
        /// <summary>
        /// Only a get text exists for the MAC address.
        /// </summary>
        public static string CreateGetCommand()
        {
            return "@GMC";
        }
    }

    public static class ControlPortCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            // The value is read from the LANMenu.ControlPort path and cast to ControlPort.
            string path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, LANMenu.ControlPort);

            ControlPort value = (ControlPort)unit.GetValue(path);

            // The bool is sent as a digit, 1 for true and 0 for false, so port 5000 with
            // EightConnection set gives "@SLP,5000,1".
            int eightConnection = value.EightConnection ? 1 : 0;

            return "@SLP," + value.PortNumber.ToString() + "," + eightConnection.ToString();
        }

        public static string Create(string path, ProductModelUnit unit)
        {
            // Formats the same way as Create(unit), but reads from the path the caller gives.
            ControlPort value = (ControlPort)unit.GetValue(path);

            int eightConnection = value.EightConnection ? 1 : 0;

            return "@SLP," + value.PortNumber.ToString() + "," + eightConnection.ToString();
        }

        public static string CreateSetCommand(ControlPort controlPort)
        {
            // Gives the same text as the Create overloads, built from a ControlPort the caller
            // already holds.
            return string.Join(",", "@SLP", controlPort.PortNumber, controlPort.EightConnection ? 1 : 0);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GLP";
        }
    }

    public static class SubnetMaskCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            string path = BRIVIRIOAsidePath.CreatePath(unit.ProductID, LANMenu.SubnetMask);

            SubnetMaskValueObject value = (SubnetMaskValueObject)unit.GetValue(path);

            return "@SSB," + value.DotAddress1 + "," + value.DotAddress2 + "," + value.DotAddress3 + "," + value.DotAddress4;
        }

        public static string Create(string path, ProductModelUnit unit)
        {
            // Reads from the caller's path instead of one built from the unit's ProductID; the
            // output layout matches Create(unit).
            SubnetMaskValueObject value = (SubnetMaskValueObject)unit.GetValue(path);

            return "@SSB," + value.DotAddress1 + "," + value.DotAddress2 + "," + value.DotAddress3 + "," + value.DotAddress4;
        }

        public static string CreateSendCommand(SubnetMaskValueObject value)
        {
            return string.Join(",", "@SSB", value.DotAddress1, value.DotAddress2, value.DotAddress3, value.DotAddress4);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GSB";
        }
    }
}
