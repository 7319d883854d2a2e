/*
 * Describes a rectangular cell block by its top-left corner, width and height. The Last values are
 * inclusive end coordinates worked out on each read, so a block starting at column 2 with width 3
 * ends at column 4. No argument is checked, so a zero or negative length gives an end before the
 * start.
 */
namespace BRIVIRIO.Xlsx
{
    /// <summary>
    /// 範囲。
    /// </summary>
    public class RangeValueObject
    {
        /// <summary>
        /// 始点X座標
        /// </summary>
        public int StartLeft { get; private set; }
        /// <summary>
        /// 始点Y座標
        /// </summary>
        public int StartTop { get; private set; }
        /// <summary>
        /// 横の長さ
        /// </summary>
        public int HorizontalLength { get; private set; }
        /// <summary>
        /// 縦の長さ
        /// </summary>
        public int VerticalLength { get; private set; }
        /// <summary>
        /// 終点X座標
        /// </summary>
        public int LastRight => this.StartLeft + this.HorizontalLength - 1;
        /// <summary>
        /// 終点Y座標
        /// </summary>
        public int LastBottom => this.StartTop + this.VerticalLength - 1;

        public RangeValueObject(int startLeft, int startTop, int horizontalLength, int verticalLength)
        {
            this.StartLeft = startLeft;
            this.StartTop = startTop;
            this.HorizontalLength = horizontalLength;
            this.VerticalLength = verticalLength;
        }
    }
}
