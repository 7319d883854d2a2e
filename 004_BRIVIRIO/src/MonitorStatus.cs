/*
 * Carries the HDCP status and HDCP authentication strings of an output monitor; neither is
 * checked. Empty builds a fresh instance on each call with both set to "UNCONNECTED".
 */
namespace BRIVIRIO
{
    ///<summary>出力先モニター情報を扱います。</summary>
    public class MonitorStatus
    {
        ///<summary>HDCPの状態を取得します。</summary>
        public string HDCPStatus { get; private set; }

        ///<summary>>HDCPの認証状態を取得します。</summary>
        public string HDCPAuthentication { get; private set; }

        ///<summary>空のモニターステータスを取得します</summary>
        public static MonitorStatus Empty => new MonitorStatus(UnConnected, UnConnected);

        private static readonly string UnConnected = "UNCONNECTED";

        public MonitorStatus(string hdcpStatus, string hdcpAuthentication)
        {
            HDCPStatus = hdcpStatus;
            HDCPAuthentication = hdcpAuthentication;
        }
    }
}
