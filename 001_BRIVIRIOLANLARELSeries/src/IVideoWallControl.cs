using System;
using System.Windows.Forms;

using BRIVIRIO.WallPanel;

namespace BRIVIRIO.LANLARELSeries
{
    public interface IVideoWallControl
    {
        /// <summary>
        /// Raised when the selection on the wall changes.
        /// </summary>
        event EventHandler<VideoWallSelectChangedEventArgs> SelectChanged;

    }
}
