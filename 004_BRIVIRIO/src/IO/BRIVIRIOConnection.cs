/*
 * Sends command text to one unit over a serial port or LAN, chosen by CurrentConnection. Settings
 * for both links are kept side by side and can be replaced at any time. The connections themselves
 * are fetched from the shared pools on each use, keyed by the settings in force at that moment.
 * ToString and Parse give a comma-separated form, and Dispose closes the pooled connections for
 * the current settings.
 */
using System;
using System.IO.Ports;
using System.Linq;

namespace BRIVIRIO.IO
{
    public class BRIVIRIOConnection : IDisposable
    {
        /// <summary>
        /// The pool finds connections by COM port number alone and creates one on first use. So if
        /// this port already has a pooled connection, changed serial settings are not applied to
        /// it.
        /// </summary>
        private RSConnection RSConnection => this.SerialPortPool.GetSerialPort(this.RSConnectionSettings.ComPort, this.RSConnectionSettings.Settings);
        /// <summary>
        /// Resolved on every read from the current host and port, so a settings change takes effect
        /// on the next send.
        /// </summary>
        private LANConnection LANConnection => this.SocketPool.GetSocket(this.LANConnectionSettings.HostName, this.LANConnectionSettings.PortNumber);

        public ConnectionType CurrentConnection { get; set; }

        public RSConnectionSettings RSConnectionSettings { get; set; }
        public LANConnectionSettings LANConnectionSettings { get; set; }

        private SocketPool SocketPool { get; set; }
        private SerialPortPool SerialPortPool { get; set; }

        /// <summary>
        /// Both settings start from fixed defaults until a Change method or Parse replaces them.
        /// </summary>
        internal BRIVIRIOConnection(SocketPool socketPool,SerialPortPool serialPortPool)
        {
            this.SocketPool = socketPool;
            this.SerialPortPool = serialPortPool;

            this.LANConnectionSettings = new LANConnectionSettings("192.168.1.199", 1100);
            this.RSConnectionSettings = new RSConnectionSettings(1, new SerialPortSettings(9600, 8, Parity.None, StopBits.One));
        }

        /// <summary>
        /// The type is set first, so a null LAN or serial part throws NullReferenceException after
        /// the type has already changed.
        /// </summary>
        public void ChangConnectionSetting(ConnectionSettings connectionSettings)
        {
            var lanSetting = connectionSettings.LANConnectionSettings;
            var rsSetting = connectionSettings.RSConnectionSettings;

            this.CurrentConnection = connectionSettings.ConnectionType;
            this.ChangeLANSetting(lanSetting);
            this.ChangeRSSetting(rsSetting);
        }

        public void ChangeLANSetting(LANConnectionSettings lanConnectionSettings)
        {
            this.ChangeLANSetting(lanConnectionSettings.HostName, lanConnectionSettings.PortNumber);
        }

        public void ChangeRSSetting(RSConnectionSettings rsConnectionSettings)
        {
            this.ChangeRSSetting(rsConnectionSettings.ComPort, rsConnectionSettings.Settings);
        }

        public void ChangeLANSetting(string hostName, int portNumber)
        {
            this.LANConnectionSettings = new LANConnectionSettings(hostName, portNumber);
        }

        public void ChangeRSSetting(int comPortNo, SerialPortSettings settings)
        {
            this.RSConnectionSettings = new RSConnectionSettings(comPortNo, settings);
        }

        /// <summary>
        /// Any value other than RS232C goes over LAN.
        /// </summary>
        public MessageResult SendToUnit(string brivirioCommand)
        {
            MessageResult result = null;
            if (this.CurrentConnection == ConnectionType.RS232C)
            {

                result = this.RSConnection.SendMessage(brivirioCommand,true,3,true);
            }
            else
            {
                result = this.LANConnection.SendMessage(brivirioCommand,true,3,true);
            }

            return result;
        }

        /// <summary>
        /// Same routing as SendToUnit, but both flag arguments to SendMessage are false.
        /// </summary>
        public MessageResult SendToUnitNoWait(string brivirioCommand)
        {
            MessageResult result = null;

            if (this.CurrentConnection == ConnectionType.RS232C)
            {
                result = this.RSConnection.SendMessage(brivirioCommand,false,3,false);
            }
            else
            {
                result = this.LANConnection.SendMessage(brivirioCommand,false,3,false);
            }

            return result;
        }

        public override string ToString()
        {
            return
                "[Current Connection]," +
                Enum.GetName(typeof(ConnectionType), this.CurrentConnection) + "," +
                this.RSConnection.ToString() + "," +
                this.LANConnection.ToString();
        }

        /// <summary>
        /// Field 0 is skipped, and field 1 must name a ConnectionType or Enum.Parse throws. Fields
        /// 2 to 7 feed the serial settings and the rest feed the LAN settings. Text with fewer than
        /// two fields throws IndexOutOfRangeException.
        /// </summary>
        public static BRIVIRIOConnection Parse(string text, SocketPool socketPool, SerialPortPool serialPortPool)
        {
            string[] sp = text.Split(',');
            return new BRIVIRIOConnection(socketPool, serialPortPool)
            {
                CurrentConnection = (ConnectionType)Enum.Parse(typeof(ConnectionType), sp[1]),
                RSConnectionSettings = RSConnectionSettings.Parse(string.Join(",", sp.Skip(2).Take(6).ToArray())),
                LANConnectionSettings = LANConnectionSettings.Parse(string.Join(",", sp.Skip(8).ToArray()))
            };
        }

        #region IDisposable Support

        /// <summary>
        /// The connections stay in the pools' lists and are shared with any other holder of the
        /// same pools that uses the same keys.
        /// </summary>
        public void Dispose()
        {
            if(this.LANConnection != null)
            {
                this.LANConnection.Close();
            }

            if(this.RSConnection != null)
            {
                this.RSConnection.Close();
            }
        }

        #endregion
    }
}
