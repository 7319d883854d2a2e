/*
 * Declares an exception with no message or data for a missing item, and event data that carries an
 * action together with the display unit ID it concerns.
 */
using System;

namespace BRIVIRIO
{
    public class DataNotFoundException : Exception
    {
        public DataNotFoundException()
        {
        }
    }

    public class InnerTagChangedEventArgs : EventArgs
    {
        public InnerTagChangedAction Action { get; private set; }
        public MultiDisplayUnitID Tag { get; private set; }

        public InnerTagChangedEventArgs(InnerTagChangedAction action, MultiDisplayUnitID id)
        {
            Action = action;
            Tag = id;
        }
    }
}
