/*
 * Eight compass directions for resizing, matching WindowPictureBoxLabelMode's first eight values.
 */
namespace BRIVIRIO.MultiView
{
    public enum DirectionNine
    {
        NW = 0,
        N = 1,
        NE = 2,
        E = 3,
        SE = 4,
        S = 5,
        SW = 6,
        W = 7
    }
}
