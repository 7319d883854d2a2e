/*
 * Contract for controls raising SelectChanged with VideoWallSelectChangedEventArgs.
 */
using System;
using System.Windows.Forms;


namespace BRIVIRIO.LANLARELSeries
{
    public interface IVideoWallControl
    {
        event EventHandler<VideoWallSelectChangedEventArgs> SelectChanged;

    }
}
