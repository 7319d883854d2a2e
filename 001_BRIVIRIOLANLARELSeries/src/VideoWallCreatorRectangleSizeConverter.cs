using System;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Converts picture sizes between the full-aspect values the user sees, where the whole wall is
    /// H x V monitors, and the keep-aspect values sent on, where one axis is shrunk so the picture
    /// keeps the aspect of the output resolution. Sizes are in the wall's own orientation.
    /// </summary>
    public static class VideoWallCreatorRectangleSizeConverter
    {
        /// <summary>
        /// Full-aspect size to keep-aspect size. Example: 3 x 1 monitors of 1920 x 1080 are 48:9,
        /// a 16:9 picture fills a third of the width, so 3000 x 1000 becomes 1000 x 1000.
        /// </summary>
        public static VideoSize AjustKeepAspectSize(VideoSize videoSize, Rotate rotate, MultiDisplayGroup group, ResolutionType resolution)
        {
            long numerator, denominator;
            var direction = GetAdjustDirection(group, resolution, rotate, out numerator, out denominator);
            return Multiply(videoSize, direction, numerator, denominator);
        }

        /// <summary>
        /// Keep-aspect size back to the full-aspect size; the reverse of AjustKeepAspectSize.
        /// </summary>
        public static VideoSize AjustedFullAspectSize(VideoSize videoSize, Rotate rotate, MultiDisplayGroup group, ResolutionType resolution)
        {
            long numerator, denominator;
            var direction = GetAdjustDirection(group, resolution, rotate, out numerator, out denominator);
            return Multiply(videoSize, direction, denominator, numerator);
        }

        /// <summary>
        /// The axis to shrink and the ratio numerator / denominator (at most 1) that keeps the
        /// picture at the output resolution's aspect inside the wall. A vertical mount turns each
        /// monitor, so its width on the wall is the vertical resolution. In one-display-one-output
        /// mode each monitor is a wall of its own.
        /// </summary>
        internal static AspectAdjustDirection GetAdjustDirection(MultiDisplayGroup group, ResolutionType resolution, Rotate rotate, out long numerator, out long denominator)
        {
            long horizontal = resolution.GetHorizontal();
            long vertical = resolution.GetVertical();
            bool isVerticalMounting = IsVerticalMounting(rotate);
            long columns = group.OneDisplayOneVideoOutputMode ? 1 : group.Horizontal;
            long rows = group.OneDisplayOneVideoOutputMode ? 1 : group.Vertical;
            long wallWidth = columns * (isVerticalMounting ? vertical : horizontal);
            long wallHeight = rows * (isVerticalMounting ? horizontal : vertical);

            // The wall is wider than the picture when wallWidth / wallHeight > horizontal / vertical.
            if (wallHeight * horizontal < wallWidth * vertical)
            {
                numerator = wallHeight * horizontal;
                denominator = wallWidth * vertical;
                return AspectAdjustDirection.Horizontal;
            }
            numerator = wallWidth * vertical;
            denominator = wallHeight * horizontal;
            return AspectAdjustDirection.Vertical;
        }

        /// <summary>
        /// 90 and 270 degree mounts turn the monitor's axes against the wall's.
        /// </summary>
        internal static bool IsVerticalMounting(Rotate rotate)
        {
            return rotate == Rotate.Deg90 || rotate == Rotate.Deg270;
        }

        internal static int Multiply(int value, long numerator, long denominator)
        {
            return (int)Math.Round((double)value * numerator / denominator);
        }

        private static VideoSize Multiply(VideoSize videoSize, AspectAdjustDirection direction, long numerator, long denominator)
        {
            switch (direction)
            {
                case AspectAdjustDirection.Horizontal:
                    return new VideoSize(Multiply(videoSize.Horizontal, numerator, denominator), videoSize.Vertical);
                case AspectAdjustDirection.Vertical:
                    return new VideoSize(videoSize.Horizontal, Multiply(videoSize.Vertical, numerator, denominator));
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
