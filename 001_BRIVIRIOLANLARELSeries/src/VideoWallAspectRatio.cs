/*
 * Aspect mode enum with KeepAspect fixed at 0 and Full at 1, so integer aspect modes map directly
 * onto it. It comes with a contract for video position and size limits and for updating or sending
 * per-unit values.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public enum VideoWallAspectMode
    {
        KeepAspect = 0,
        Full = 1,
    }
    public interface IVideoPositionAndVideoSizeCommand2
    {
        VideoPosition MaximumVideoPosition
        {
            get;
        }

        VideoSize MaximumVideoSize
        {
            get;
        }

        VideoPosition MinimumVideoPosition
        {
            get;
        }

        VideoSize MinimumVideoSize
        {
            get;
        }

        void Update(MultiDisplayUnitID id, VideoSize size, VideoPosition position);

        void SendToUnit(MultiDisplayUnitID id, VideoSize size, VideoPosition position);
    }
}
