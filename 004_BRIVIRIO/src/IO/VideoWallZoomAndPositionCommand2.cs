/*
 * Builds "@SSD" commands and "@GSD" queries for video size and position, using the same field
 * layout as the "@SMR" commands. It parses the four-field reply into the same
 * VideoWallZoomAndPositionObject. Its reply check allows ten times the "@SMR" range: sizes up to
 * 40000 and positions from -40000 to 40000.
 */
using System;
using System.Linq;

namespace BRIVIRIO.IO
{
    public static class VideoWallZoomAndPositionCommand2
    {
        public static string Create(ProductModelUnit unit)
        {
            // The paths come from the unit's ProductID and VideoWallMenu entries, so no number
            // field is sent.
            var videoSizePath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, VideoWallMenu.VideoSize);
            var videoSize = (VideoSize)unit.GetValue(videoSizePath);

            var videoPositionPath = BRIVIRIOAsidePath.CreatePath(unit.ProductID, VideoWallMenu.VideoPosition);
            var videoPosition = (VideoPosition)unit.GetValue(videoPositionPath);

            return "@SSD,"
            + videoSize.Horizontal.ToString() + "," + videoSize.Vertical.ToString() + ","
            + videoPosition.Horizontal.ToString() + "," + videoPosition.Vertical.ToString();
        }

        public static string Create(string videoSizePath, string videoPositionPath, int number, ProductModelUnit unit)
        {
            var videoSize = (VideoSize)unit.GetValue(videoSizePath);
            var videoPosition = (VideoPosition)unit.GetValue(videoPositionPath);

            return string.Join(",",
                "@SSD", number,
                videoSize.Horizontal, videoSize.Vertical,
                videoPosition.Horizontal, videoPosition.Vertical);
        }

        /// <summary>
        /// Gives the same text as Create(unit), from values passed in directly.
        /// </summary>
        public static string CreateSetCommand(VideoSize videoSize, VideoPosition videoPosition)
        {
            return "@SSD,"
            + videoSize.Horizontal.ToString() + "," + videoSize.Vertical.ToString() + ","
            + videoPosition.Horizontal.ToString() + "," + videoPosition.Vertical.ToString();
        }

        public static string CreateSetCommand(int number, VideoSize videoSize, VideoPosition videoPosition)
        {
            return string.Join(",",
                "@SSD", number,
                videoSize.Horizontal, videoSize.Vertical,
                videoPosition.Horizontal, videoPosition.Vertical);
        }

        public static string CreateGetCommand(ProductModel model)
        {
            return "@GSD";
        }
        public static string CreateGetCommand(int number)
        {
            return string.Join(",", "@GSD", number);
        }

        public static bool IsReceiveCommand(ProductModel model, string receiveCommand)
        {
            var parameters = new string[256]; // 足りない場合は増やす
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            // Exactly four fields must be present before any range check runs.
            if (parameterCount != 4)
            {
                return false;
            }
            if (!int.TryParse(parameters[0], out var videoSize_Horizontal))
            {
                return false;
            }

            // Sizes must be 200 to 40000 inclusive, so 10000 passes here even though the "@SMR"
            // check would reject it.
            if (videoSize_Horizontal < 200 || 40000 < videoSize_Horizontal)
            {
                return false;
            }

            if (!int.TryParse(parameters[1], out var videoSize_Vertical))
            {
                return false;
            }

            if (videoSize_Vertical < 200 || 40000 < videoSize_Vertical)
            {
                return false;
            }

            if (!int.TryParse(parameters[2], out var videoPosition_Horizontal))
            {
                return false;
            }

            // Positions may lie anywhere in -40000 to 40000 inclusive.
            if (videoPosition_Horizontal < -40000 || 40000 < videoPosition_Horizontal)
            {
                return false;
            }


            if (!int.TryParse(parameters[3], out var videoPosition_Vertical))
            {
                return false;
            }

            if (videoPosition_Vertical < -40000 || 40000 < videoPosition_Vertical)
            {
                return false;
            }

            return true;
        }

        public static VideoWallZoomAndPositionObject Parse(ProductModel model, string receiveCommand)
        {
            // Rejected replies throw ArgumentException; accepted ones are parsed without further
            // checks.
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

            // Fields 0 and 1 form the VideoSize, and fields 2 and 3 form the VideoPosition.
            var size = new VideoSize(zoomHorizontal, zoomVertical);
            var position = new VideoPosition(positionHorizontal, positionVertical);

            return new VideoWallZoomAndPositionObject(size, position);
        }
    }
}
