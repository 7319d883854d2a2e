/*
 * Pairs one Excel interop border position with the line style to draw there; both values are fixed
 * at construction, since their setters are private and only the constructor assigns them.
 */
using Microsoft.Office.Interop.Excel;

namespace BRIVIRIO.Xlsx
{
    /// <summary>
    /// 境界線
    /// </summary>
    public class BorderLineValueObject
    {
        /// <summary>
        /// 境界線の種類
        /// </summary>
        public XlBordersIndex BordersIndex { get; private set; }
        /// <summary>
        /// 境界線スタイル
        /// </summary>
        public XlLineStyle LineStyle { get; private set; }

        public BorderLineValueObject(XlBordersIndex bordersIndex, XlLineStyle lineStyle)
        {
            this.BordersIndex = bordersIndex;
            this.LineStyle = lineStyle;
        }
    }
}
