/*
 * Bundles a connection type with both LAN and serial settings, all fixed once constructed.
 * BRIVIRIOConnection.ChangConnectionSetting reads all three, so both settings must be supplied
 * even when only one link is used.
 */
namespace BRIVIRIO.IO
{
    public class ConnectionSettings
    {
        public ConnectionType ConnectionType { get; private set; }
        public LANConnectionSettings LANConnectionSettings { get; private set; }
        public RSConnectionSettings RSConnectionSettings { get; private set; }

        public ConnectionSettings(ConnectionType connectionType,
            LANConnectionSettings lanConnectionSettings,
            RSConnectionSettings rsConnectionSettings)
        {
            this.ConnectionType = connectionType;
            this.LANConnectionSettings = lanConnectionSettings;
            this.RSConnectionSettings = rsConnectionSettings;
        }
    }
}
