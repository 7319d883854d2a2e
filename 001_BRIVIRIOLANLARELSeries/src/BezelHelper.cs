/*
 * Computes the largest bezel allowed for a monitor, horizontally and vertically, as one twentieth
 * of either its resolution or its physical size depending on the bezel type. The monitor overloads
 * only unpack the monitor's fields.
 */
using System;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// ベゼルの計算を支援するクラスです
    /// </summary>
    public static class BezelHelper
    {
        /// <summary>
        /// ベゼル最大値の横ピクセル数を計算します
        /// </summary>
        public static int GetHorizontalBezelMax(MultiDisplayMonitor monitor)
        {
            return GetHorizontalBezelMax(monitor.Width, monitor.Height, monitor.Bezel.Type, monitor.Resolution);
        }

        /// <summary>
        /// ベゼル最大値の縦ピクセル数を計算します
        /// </summary>
        public static int GetVerticalBezelMax(MultiDisplayMonitor monitor)
        {
            return GetVerticalBezelMax(monitor.Width, monitor.Height, monitor.Bezel.Type, monitor.Resolution);
        }

        /// <summary>
        /// ベゼル最大値の横ピクセル数を計算します
        /// </summary>
        public static int GetHorizontalBezelMax(int monitorWidth,int monitorHeight ,BezelType bezelType, ResolutionType resolutionType)
        {
            // Dot bezels are limited by the resolution's horizontal pixels and millimetre bezels
            // by the monitor width. Integer division truncates, so both 1920 and 1930 give 96.
            switch (bezelType)
            {
                case BezelType.Dot:
                    return resolutionType.GetHorizontal() / 20;
                case BezelType.MiliMeter:
                    return monitorWidth / 20;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// ベゼル最大値の縦ピクセル数を計算します
        /// </summary>
        public static int GetVerticalBezelMax(int monitorWidth, int monitorHeight, BezelType bezelType, ResolutionType resolutionType)
        {
            // The same rule applies on the vertical axis, so 1080 gives 54. Any other bezel type
            // throws NotImplementedException.
            switch (bezelType)
            {
                case BezelType.Dot:
                    return resolutionType.GetVertical() / 20;
                case BezelType.MiliMeter:
                    return monitorHeight / 20;
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
