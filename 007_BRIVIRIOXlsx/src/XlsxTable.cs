using System.Collections.Generic;

namespace BRIVIRIO.Xlsx
{
    /// <summary>
    /// シートに配置するテーブル。
    /// </summary>
    public class XlsxTable
    {
        /// <summary>
        /// 行リスト ヘッダーを除く。
        /// </summary>
        public List<XlsxSheetRow> Rows { get; private set; }
        /// <summary>
        /// 列リスト。Each column holds its header text.
        /// </summary>
        public List<XlsxSheetColumn> Columns { get; private set; }
        /// <summary>
        /// 行数 ヘッダーを除く。
        /// </summary>
        public int RowCount => this.Rows.Count;
        public int ColumnCount => this.Columns.Count;

        public XlsxTable()
        {
            this.Rows = new List<XlsxSheetRow>();
            this.Columns = new List<XlsxSheetColumn>();
        }
    }
}
