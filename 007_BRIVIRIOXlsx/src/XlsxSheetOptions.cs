/*
 * Holds a range group and a border group given together at construction; only the constructor
 * assigns them. Sheet keeps one of these in Options.
 */
namespace BRIVIRIO.Xlsx
{
    public class XlsxSheetOptions
    {
        /// <summary>
        /// 範囲のグループ。
        /// </summary>
        public RangeValueObjectGroup Marges { get; private set; }
        /// <summary>
        /// シート追加時に適応する境界線グループ。
        /// </summary>
        public RangeBorderLineGroup BorderLines { get; private set; }

        public XlsxSheetOptions(RangeValueObjectGroup marges, RangeBorderLineGroup borderLines)
        {
            this.Marges = marges;
            this.BorderLines = borderLines;
        }
    }
}
