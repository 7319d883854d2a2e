/*
 * Carries which context menu raised a click, plus an optional value. The combobox items pass the
 * marked item's index, or -1 when no item is marked.
 */
using System;

namespace BRIVIRIO.LANLARELSeries
{
    public class VideoWallContextMenuEventArgs : EventArgs
    {
        public VideoWallContextMenu Type { get; private set; }

        public object Value { get; private set; }

        public VideoWallContextMenuEventArgs(VideoWallContextMenu type) : this(type, null)
        {
        }

        public VideoWallContextMenuEventArgs(VideoWallContextMenu type, object value)
        {
            Type = type;
            Value = value;
        }
    }
}
