/*
 * Binds a target range to the group of border styles drawn on it. CreateColumnsContinuousBorder is
 * the factory RangeBorderLineGroup uses for every range it builds, and it gives each range its own
 * style group set up by SetContinuousBorder.
 */
using Microsoft.Office.Interop.Excel;

namespace BRIVIRIO.Xlsx
{
    /// <summary>
    /// 範囲の境界線。
    /// </summary>
    public class RangeBorderLine
    {
        /// <summary>
        /// 対象範囲。
        /// </summary>
        public RangeValueObject Range { get; private set; }
        /// <summary>
        /// 境界線グループ。
        /// </summary>
        public BorderLineValueObjectGroup BorderStyles { get; private set; }

        public RangeBorderLine(RangeValueObject range, BorderLineValueObjectGroup borderStyles)
        {
            this.Range = range;
            this.BorderStyles = borderStyles;
        }


        /// <summary>
        /// 連続するように生成する。
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public static RangeBorderLine CreateColumnsContinuousBorder(RangeValueObject range)
        {
            // A new group is made on each call, so a later SetBorder on one RangeBorderLine does
            // not affect any other line made here.
            var borderLine = new BorderLineValueObjectGroup();
            borderLine.SetContinuousBorder();

            var rangeBorderLine = new RangeBorderLine(range, borderLine);
            return rangeBorderLine;
        }

        /// <summary>
        /// Replaces only the range; the style group stays the same object.
        /// </summary>
        public void SetRange(RangeValueObject range)
        {
            this.Range = range;
        }

        public void SetBorder(XlBordersIndex bordersIndex, XlLineStyle lineStyle)
        {
            // Changes the held style group in place rather than replacing it.
            this.BorderStyles.SetBorder(bordersIndex, lineStyle);
        }
    }
}
