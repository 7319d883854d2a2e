/*
 * Event data carrying one window number, set in the constructor and read-only to handlers
 * afterwards.
 */
using System;

namespace BRIVIRIO.LANLARELSeries
{
    internal class WindowPictureBoxToolStripMenuItemEventArgs : EventArgs
    {
        public int WindowNumber { get; private set; }

        public WindowPictureBoxToolStripMenuItemEventArgs(int windowNumber)
        {
            this.WindowNumber = windowNumber;
        }
    }
}
