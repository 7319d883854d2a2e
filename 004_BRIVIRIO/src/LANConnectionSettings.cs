/*
 * Holds the host name and port for LAN communication and round-trips them through comma-separated
 * text of the form [LAN],host,port.
 */
namespace BRIVIRIO
{
    ///<summary>LAN通信用の通信設定を扱います。</summary>
    public class LANConnectionSettings
    {
        ///<summary>ホスト名を取得します。</summary>
        public string HostName { get; private set; } = "192.168.1.199";

        ///<summary>ポート番号を取得します。</summary>
        public int PortNumber { get; private set; } = 1100;

        ///<summary>ホスト名、ポート番号から初期化します。</summary>
        public LANConnectionSettings(string hostName = "192.168.1.199", int portNumber = 1100)
        {
            HostName = hostName;
            PortNumber = portNumber;
        }

        ///<summary>LAN通信設定オブジェクトをシリアライズした情報を取得します。</summary>
        public override string ToString() => $"[LAN],{HostName},{PortNumber}";

        public static LANConnectionSettings Parse(string text)
        {
            // The first field, the [LAN] tag, is not checked. Fewer than three fields throws
            // IndexOutOfRangeException, and a non-numeric port throws FormatException.
            var texts = text.Split(',');
            var hostName = texts[1];
            var portNumber = int.Parse(texts[2]);

            return new LANConnectionSettings(hostName, portNumber);
        }
    }
}
