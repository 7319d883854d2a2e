/*
 * A MessageResult subtype whose constructor forwards the message, type and success flag, so its
 * timestamp is the construction time.
 */
namespace BRIVIRIO
{
    public class BRIVIRIOCommandResult : MessageResult
    {
        public BRIVIRIOCommandErrorCode ErrorCode { get; private set; }

        public BRIVIRIOCommandResult(string message, MessageType type, bool isSuccess = false)
            : base(message, type, isSuccess)
        {
        }
    }
}
