/*
 * Immutable event data for an aspect mode change, holding the mode before the change and the mode
 * after it.
 */
using System;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// アスペクトモードを変更した時のイベントハンドラです
    /// </summary>
    public class AspectModeChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 変更前のアスペクトモードを取得します
        /// </summary>
        public VideoWallAspectMode OldAspectMode { get; private set; }

        /// <summary>
        /// 変更後のアスペクトモードを取得します
        /// </summary>
        public VideoWallAspectMode NewAspectMode { get; private set; }

        /// <summary>
        /// Both modes are stored as given, and the constructor does not check that they differ.
        /// </summary>
        public AspectModeChangedEventArgs(VideoWallAspectMode oldAspectMode, VideoWallAspectMode newAspectMode)
        {
            this.OldAspectMode = oldAspectMode;
            this.NewAspectMode = newAspectMode;
        }
    }
}
