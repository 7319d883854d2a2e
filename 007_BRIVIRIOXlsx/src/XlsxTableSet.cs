/*
 * Gathers named columns of cells and turns them into an XlsxTable, using each name as a header and
 * reading cells across the columns to form rows. The row count comes only from the first
 * registered column, and RowCount stays -1 until something is registered.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.Xlsx
{
    /// <summary>
    /// テーブルの集合。
    /// </summary>
    public class XlsxTableSet
    {

        /// <summary>
        /// テーブルを識別する名前。
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// 行数 ヘッダーを除く。
        /// </summary>
        public int RowCount { get; private set; } = -1;
        /// <summary>
        /// 列リスト。
        /// </summary>
        private List<KeyValuePair<string, XlsxSheetCell[]>> Columns2 { get; set; }
        public int ColumnCount { get { return this.Columns2.Count; } }

        public XlsxTableSet()
        {
            this.Columns2 = new List<KeyValuePair<string, XlsxSheetCell[]>>();
        }

        public void Register(string name, IEnumerable<XlsxSheetCell> cells)
        {
            // Only the first column sets RowCount; later columns of other lengths leave it as it
            // is, so a shorter column makes GetCells throw and a longer one has its extra cells
            // dropped.
            IfNeedSetRowCount(cells.Count());
            // The cells are copied into an array, so later changes to the source sequence are not
            // seen.
            var value = new KeyValuePair<string, XlsxSheetCell[]>(name, cells.ToArray());
            this.Columns2.Add(value);
            
        }

        /// <summary>
        /// 必要だった場合RowCountにセットする。
        /// </summary>
        /// <param name="count"></param>
        private void IfNeedSetRowCount(int count)
        {
            var isFirst = this.Columns2.Count < 1;
            if (isFirst)
            {
                this.SetRowCount(count);
            }
        }

        private void SetRowCount(int count)
        {
            this.RowCount = count;
        }

        /// <summary>
        /// 指定した列のヘッダーテキストを取得する。
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        public string GetHeaderText(int columnIndex)
        {
            return this.Columns2[columnIndex].Key;
        }

        public XlsxSheetCell[] GetCells(int rowIndex)
        {
            // Takes the rowIndex-th cell from each column in registration order, giving one row.
            return this.Columns2.Select(s => s.Value[rowIndex]).ToArray();
        }

        /// <summary>
        /// シートに配置するテーブルに変換する。
        /// The cells are shared with this set, not copied.
        /// </summary>
        /// <returns></returns>
        public XlsxTable ToXlsxSheet()
        {
            var table = new XlsxTable();
            for (int i = 0; i <= this.ColumnCount - 1; i++)
            {
                table.Columns.Add(new XlsxSheetColumn { HeaderText = this.GetHeaderText(i) });
            }

            // With no columns, RowCount is -1 and no rows are added; two columns of 3 cells each
            // give a table of 2 columns and 3 rows.
            for (int i = 0; i <= this.RowCount - 1; i++)
            {
                var row = new XlsxSheetRow();
                row.Cells.AddRange(this.GetCells(i));
                table.Rows.Add(row);
            }

            return table;
        }
    }
}
