/*
 * Names each resize handle's role: eight compass edges and corners, plus Center, which performs no
 * resizing.
 */
namespace BRIVIRIO.MultiView.Controls
{
    /// <summary>
    /// WindowPictureBoxLabelClassのLabelの働き分けフラグ<para></para>
    /// 四隅にMouseカーソルがあるとき用<para></para>
    /// </summary>
    public enum WindowPictureBoxLabelMode
    {
        NW = 0,
        N = 1,
        NE = 2,
        E = 3,
        SE = 4,
        S = 5,
        SW = 6,
        W = 7,
        Center = 8
    }
}
