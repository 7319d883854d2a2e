namespace BRIVIRIO.ExternalCommand
{
    /// <summary>
    /// 出力ポート種類。
    /// </summary>
    public enum OutputPortType
    {
        /// <summary>
        /// Values run from 0 in declaration order, so inserting a port shifts the values of all
        /// later ports. LoopBack is last.
        /// </summary>
        RS1
        , RS2

        , OUT1B_RS
        , OUT2B_RS
        , OUT3B_RS
        , OUT4B_RS


        , LAN1
        , LAN2
        , LAN3
        , LAN4
        , LAN5
        , LAN6

        , LAN7
        , LAN8


        , OUT1B_LAN
        , OUT2B_LAN
        , OUT3B_LAN
        , OUT4B_LAN

        , LoopBack

    }

    /// <summary>
    /// 出力チャンネル種類。
    /// </summary>
    public enum ChannelType
    {
        /// <summary>
        /// HDMI = 0, HDBaseT = 1.
        /// </summary>
        HDMI
        , HDBaseT
    }

    /// <summary>
    /// <see cref="BRIVIRIO.ExternalCommand.ChannelType"/> 入出力設定タイプ
    /// </summary>
    public enum ExternalCommandType
    {
        /// <summary>
        /// 制御通信コマンド
        /// </summary>
        ControlCommunicationCommand
        ,
        /// <summary>
        /// タリーコマンド
        /// </summary>
        Tally
        ,
        /// <summary>
        /// CECコマンド
        /// </summary>
        CEC
    }

    /// <summary>
    /// CEC出力の制御コマンド種類
    /// </summary>
    public enum ControlCommandType
    {
    }
}
