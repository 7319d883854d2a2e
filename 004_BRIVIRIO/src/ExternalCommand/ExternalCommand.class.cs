/*
 * Base for the external commands, holding type, memo, delay and port number that only subclasses
 * can set. Subclass Clone methods hide this one instead of overriding it, so cloning through an
 * ExternalCommand reference copies only Type.
 */
using System;

namespace BRIVIRIO.ExternalCommand
{
    public class ExternalCommand : ICloneable
    {
        public ExternalCommandType Type { get; protected set; }
        public string Memo { get; protected set; }
        public int Delay { get; protected set; }
        public int PortNumber { get; protected set; }

        public virtual object Clone()
        {
            return new ExternalCommand() { Type = this.Type };
        }
    }
}
