/*
 * Describes one output port by type, bit position and send flag. CreateUnUseTypeInstance marks a
 * port as unused with position -1 and send off, and OutputPortCollection leaves such ports out of
 * its position table and so out of the port number.
 */
namespace BRIVIRIO.ExternalCommand
{
    public class OutputPort
    {
        public OutputPortType Type { get; private set; }
        public int Position { get; private set; }
        public bool IsSendPort { get; private set; }

        public OutputPort(OutputPortType type, int bitPosition, bool isSendPort)
        {
            this.Type = type;
            this.Position = bitPosition;
            this.IsSendPort = isSendPort;
        }

        public OutputPort Clone()
        {
            return new OutputPort(this.Type, this.Position, this.IsSendPort) { IsSendPort = this.IsSendPort };
        }

        public static OutputPort CreateUnUseTypeInstance(OutputPortType type)
        {
            return new OutputPort(type, -1, false) { IsSendPort = false };
        }
    }
}
