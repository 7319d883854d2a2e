/*
 * Pairs a display unit ID with its video wall position. Both values are set once by the
 * constructor and cannot be changed from outside.
 */
namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// マルチディスプレイモニタのIDポジションを表します
    /// </summary>
    public class MultiDisplayMonitorPosition
    {
        /// <summary>
        /// マルチディスプレイモニタのIDを取得します
        /// </summary>
        public MultiDisplayUnitID ID { get; private set; }

        /// <summary>
        /// ビデオウォールポジションを取得します
        /// </summary>
        public VideoWallPosition Position { get; private set; }

        /// <summary>
        /// インスタンスを生成します
        /// </summary>
        public MultiDisplayMonitorPosition(MultiDisplayUnitID id, VideoWallPosition position)
        {
            this.ID = id;
            this.Position = position;
        }
    }
}
