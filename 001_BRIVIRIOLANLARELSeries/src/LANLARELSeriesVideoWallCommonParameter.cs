/*
 * Holds the settings shared by every unit of a video wall: wall type, external sync value,
 * vertical mounting flag and test pattern. Values are set once in the constructor and are
 * read-only afterwards.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class LANLARELSeriesVideoWallCommonParameter
    {
        public VideoWallType Type
        {
            get;
            private set;
        }

        public int ExternalSync
        {
            get;
            private set;
        }

        public bool IsVerticalMounting
        {
            get;
            private set;
        }

        public int TestPattern
        {
            get;
            private set;
        }

        public LANLARELSeriesVideoWallCommonParameter(VideoWallType type, int externalSync, bool isVerticalMounting, int testPatttern)
        {
            this.Type = type;
            this.ExternalSync = externalSync;
            this.IsVerticalMounting = isVerticalMounting;
            this.TestPattern = testPatttern;
        }
    }
}
