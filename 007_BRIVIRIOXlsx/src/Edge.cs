/*
 * Holds a row and column index pair; Sheet and XlsxRange return one marking the first row and
 * column after their last non-empty cells.
 */
namespace BRIVIRIO.Xlsx
{
    /// <summary>
    /// シートの端
    /// </summary>
    public class Edge
    {
        public int RowIndex { get; private set; }
        public int ColumnIndex { get; private set; }

        public Edge(int rowIndex, int columnIndex)
        {
            this.RowIndex = rowIndex;
            this.ColumnIndex = columnIndex;
        }
    }
}
