/*
 * Pairs a video cross-point group with an audio one. Both are stored as given, with no null check,
 * and only the constructor sets them.
 */
namespace BRIVIRIO.Product
{
    public class VideoAudioCrossPointGroup
    {
        #region Properties

        public CrossPointGroup VideoCrossPoints { get; private set; }
        public CrossPointGroup AudioCrossPoints { get; private set; }

        #endregion

        #region Construction

        public VideoAudioCrossPointGroup(
            CrossPointGroup videoCrossPoints,
            CrossPointGroup audioCrossPoints)
        {
            this.VideoCrossPoints = videoCrossPoints;
            this.AudioCrossPoints = audioCrossPoints;
        }

        #endregion
    }
}
