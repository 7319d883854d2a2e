using System;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Converts picture positions between the full-aspect values the user sees and the keep-aspect
    /// values sent on. In keep-aspect mode the picture shrinks about its own centre on the axis
    /// VideoWallCreatorRectangleSizeConverter shrinks, so the position moves by half of what the
    /// size loses.
    /// </summary>
    public static class VideoWallCreatorRectanglePositionConverter
    {
        /// <summary>
        /// Full-aspect position to keep-aspect position. videoSize is the full-aspect size in the
        /// unit's own frame, as GetBaseSizeAddedBezel gives it. Example: 3 x 1 monitors of
        /// 1920 x 1080 and a size of 3000 x 1000 move position 0, 0 to 1000, 0.
        /// </summary>
        public static VideoPosition TransformAdjustedPositionForKeepAspect(VideoPosition videoPosition, MultiDisplayGroup group, ResolutionType resolution, Rotate rotate, VideoSize videoSize)
        {
            return Shift(videoPosition, group, resolution, rotate, videoSize, 1);
        }

        /// <summary>
        /// Keep-aspect position back to the full-aspect position; the reverse of
        /// TransformAdjustedPositionForKeepAspect for the same videoSize.
        /// </summary>
        public static VideoPosition TransformToVideoWallPosition(VideoPosition videoPosition, MultiDisplayGroup group, ResolutionType resolution, Rotate rotate, VideoSize videoSize)
        {
            return Shift(videoPosition, group, resolution, rotate, videoSize, -1);
        }

        private static VideoPosition Shift(VideoPosition videoPosition, MultiDisplayGroup group, ResolutionType resolution, Rotate rotate, VideoSize videoSize, int sign)
        {
            long numerator, denominator;
            var direction = VideoWallCreatorRectangleSizeConverter.GetAdjustDirection(group, resolution, rotate, out numerator, out denominator);

            // The size is in the unit's frame, so a vertical mount swaps it back to the wall's.
            bool isVerticalMounting = VideoWallCreatorRectangleSizeConverter.IsVerticalMounting(rotate);
            int width = isVerticalMounting ? videoSize.Vertical : videoSize.Horizontal;
            int height = isVerticalMounting ? videoSize.Horizontal : videoSize.Vertical;

            switch (direction)
            {
                case AspectAdjustDirection.Horizontal:
                    return new VideoPosition(videoPosition.Horizontal + sign * GetMargin(width, numerator, denominator), videoPosition.Vertical);
                case AspectAdjustDirection.Vertical:
                    return new VideoPosition(videoPosition.Horizontal, videoPosition.Vertical + sign * GetMargin(height, numerator, denominator));
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Half of what the shrink takes off the size: 3000 shrunk to 1000 leaves 1000 each side.
        /// </summary>
        private static int GetMargin(int size, long numerator, long denominator)
        {
            return (size - VideoWallCreatorRectangleSizeConverter.Multiply(size, numerator, denominator)) / 2;
        }
    }
}
