using System;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// ビデオウォールタグが変化した時のイベントハンドラです
    /// </summary>
    public class TagChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 変更後のタグ
        /// </summary>
        public MultiDisplayUnitID Tag { get; private set; }

        /// <summary>
        /// インスタンスを生成します
        /// </summary>
        public TagChangedEventArgs(MultiDisplayUnitID id)
        {
            // The unit ID after the change.
            this.Tag = id;
        }
    }
}
