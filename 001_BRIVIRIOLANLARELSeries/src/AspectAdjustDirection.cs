/*
 * Two-value enum: Horizontal or Vertical direction for aspect adjustment.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public enum AspectAdjustDirection
    {
        Horizontal,
        Vertical,
    }
}
