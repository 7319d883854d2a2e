namespace BRIVIRIO.Xlsx
{
    /// <summary>
    /// シートの列。
    /// </summary>
    public class XlsxSheetColumn
    {
        /// <summary>
        /// ヘッダーテキスト。Set for the columns of an <see cref="XlsxTable"/>.
        /// </summary>
        public string HeaderText { get; set; }
    }
}
