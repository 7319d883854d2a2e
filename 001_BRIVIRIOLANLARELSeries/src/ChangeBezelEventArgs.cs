/*
 * Event data for a bezel change, holding the bezel after and before the change. Both are set once
 * by the constructor and are read-only afterwards.
 */
using System;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// ベゼルを変更した時のイベントハンドラです
    /// </summary>
    public class ChangeBezelEventArgs : EventArgs
    {
        /// <summary>
        /// 変更後のベゼルを取得します
        /// </summary>
        public Bezel NewBezel { get; private set; }

        /// <summary>
        /// 変更前のベゼルを取得します
        /// </summary>
        public Bezel OldBezel { get; private set; }

        /// <summary>
        /// ビデオウォール課題のベゼルを変更した時のイベントハンドラを生成します
        /// </summary>
        public ChangeBezelEventArgs(Bezel newBezel, Bezel oldBezel)
        {
            // The new bezel comes first in the argument list, before the old one.
            this.NewBezel = newBezel;
            this.OldBezel = oldBezel;
        }
    }
}
