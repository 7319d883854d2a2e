namespace BRIVIRIO.Xlsx
{
    /// <summary>
    /// シートの行。
    /// </summary>
    public class XlsxSheetRow
    {
        /// <summary>
        /// 行のセル。
        /// </summary>
        public XlsxSheetCellCollection Cells { get; private set; }

        /// <summary>
        /// <see cref="Cells"/>の生成に使うテンプレ。Each get gives a new cell.
        /// </summary>
        public XlsxSheetCell CellTemplate => new XlsxSheetCell();

        public XlsxSheetRow()
        {
            this.Cells = new XlsxSheetCellCollection();
        }
    }
}
