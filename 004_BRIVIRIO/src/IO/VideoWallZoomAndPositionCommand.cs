/*
 * Builds "@SMR" commands that set the video size and position for a video wall, plus "@GMR"
 * queries. It also validates and parses the four-field reply into a
 * VideoWallZoomAndPositionObject. Send forms come with and without a leading number field. The
 * unit-based overloads read VideoSize and VideoPosition objects from the unit before formatting
 * them.
 */
using System;
using System.Linq;

namespace BRIVIRIO.IO
{
    public static class VideoWallZoomAndPositionCommand
    {
        public static string Create(ProductModelUnit unit)
        {
            // The paths come from the unit's ProductID and VideoWallMenu, so this form sends the
            // unit's own size and position with no number field.
            var videoSizePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, VideoWallMenu.VideoSize);
            var videoSize = (VideoSize)unit.GetValue(videoSizePath);

            var videoPositionPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, VideoWallMenu.VideoPosition);
            var videoPosition = (VideoPosition)unit.GetValue(videoPositionPath);

            return "@SMR,"
            + videoSize.Horizontal.ToString() + "," + videoSize.Vertical.ToString() + ","
            + videoPosition.Horizontal.ToString() + "," + videoPosition.Vertical.ToString();
        }

        public static string Create(string videoSizePath, string videoPositionPath, int number, ProductModelUnit unit)
        {
            var videoSize = (VideoSize)unit.GetValue(videoSizePath);
            var videoPosition = (VideoPosition)unit.GetValue(videoPositionPath);

            return string.Join(",",
                "@SMR", number,
                videoSize.Horizontal, videoSize.Vertical,
                videoPosition.Horizontal, videoPosition.Vertical);
        }

        /// <summary>
        /// Gives the same text as the unit-based Create, but from values passed in directly.
        /// </summary>
        public static string CreateSetCommand(VideoSize videoSize, VideoPosition videoPosition)
        {
            return "@SMR,"
            + videoSize.Horizontal.ToString() + "," + videoSize.Vertical.ToString() + ","
            + videoPosition.Horizontal.ToString() + "," + videoPosition.Vertical.ToString();
        }

        public static string CreateSetCommand(int number, VideoSize videoSize, VideoPosition videoPosition)
        {
            return string.Join(",",
                "@SMR", number,
                videoSize.Horizontal, videoSize.Vertical,
                videoPosition.Horizontal, videoPosition.Vertical);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GMR";
        }
        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GMR", number);
        }

        public static bool IsReceiveCommand(ProductModel model, string receiveCommand)
        {
            var parameters = new string[256]; // 足りない場合は増やす
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            // Exactly four fields are required, in this order: size horizontal, size vertical,
            // position horizontal, position vertical.
            if (parameterCount != 4)
            {
                return false;
            }
            if (!int.TryParse(parameters[0], out var videoSize_Horizontal))
            {
                return false;
            }

            // Sizes must lie in 200 to 4000 inclusive; a value of 199 or 4001 rejects the reply.
            if (videoSize_Horizontal < 200 || 4000 < videoSize_Horizontal)
            {
                return false;
            }

            if (!int.TryParse(parameters[1], out var videoSize_Vertical))
            {
                return false;
            }

            if (videoSize_Vertical < 200 || 4000 < videoSize_Vertical)
            {
                return false;
            }

            if (!int.TryParse(parameters[2], out var videoPosition_Horizontal))
            {
                return false;
            }

            // Positions may be negative and must lie in -4000 to 4000 inclusive, so
            // "1920,1080,-100,0" passes.
            if (videoPosition_Horizontal < -4000 || 4000 < videoPosition_Horizontal)
            {
                return false;
            }


            if (!int.TryParse(parameters[3], out var videoPosition_Vertical))
            {
                return false;
            }

            if (videoPosition_Vertical < -4000 || 4000 < videoPosition_Vertical)
            {
                return false;
            }

            return true;
        }

        public static VideoWallZoomAndPositionObject Parse(ProductModel model, string receiveCommand)
        {
            // Parse throws ArgumentException for any rejected reply, so the TryParse calls below
            // always succeed.
            if (!IsReceiveCommand(model, receiveCommand)) throw new ArgumentException();

            var parameters = new string[256];
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            int zoomHorizontal;
            int.TryParse(parameters[0], out zoomHorizontal);

            int zoomVertical;
            int.TryParse(parameters[1], out zoomVertical);

            int positionHorizontal;
            int.TryParse(parameters[2], out positionHorizontal);

            int positionVertical;
            int.TryParse(parameters[3], out positionVertical);

            // The first two fields become the VideoSize and the last two become the VideoPosition.
            var size = new VideoSize(zoomHorizontal, zoomVertical);
            var position = new VideoPosition(positionHorizontal, positionVertical);

            return new VideoWallZoomAndPositionObject(size, position);
        }
    }

    /// <summary>
    /// Holds one parsed size and position pair and is also returned by
    /// VideoWallZoomAndPositionCommand2. Both properties are set only in the constructor.
    /// </summary>
    public class VideoWallZoomAndPositionObject
    {
        public VideoSize Size { get; private set; }
        public VideoPosition Position { get; private set; }

        public VideoWallZoomAndPositionObject(VideoSize size, VideoPosition position)
        {
            Size = size;
            Position = position;
        }
    }

}
