/*
 * Contract that sets output volume and mute together in one call.
 */
namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// 出力オーディオのレベルとミュートを設定します。
    /// </summary>
    public interface IOutputAudioControler
    {
        void SetOutputLevelAndMute(int volume, bool mute);

    }
}
