namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// オーディオボードの種類。BOARD,AUDIO_BOARD の値で、AudioBoard の表示順と同じ。
    /// </summary>
    public enum AudioBoardSize
    {
        /// <summary>
        /// ボードなし（0ch）
        /// </summary>
        NONE,
        /// <summary>
        /// 4chボード
        /// </summary>
        MINI,
        /// <summary>
        /// 12chボード
        /// </summary>
        STANDARD,
        /// <summary>
        /// 32chボード
        /// </summary>
        MICRO,
    }
}
