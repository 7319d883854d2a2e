/*
 * Wraps a two-dimensional array of cells indexed [row, column] from 0, read and written one cell
 * at a time through the indexer or all at once through Value. The int constructor fills each slot
 * with its own new cell from CellTemplate, while the array constructor keeps the given array.
 * ExcelFormat turns A1-style references into 1-based row and column numbers, which are shifted to
 * array indexes to cut sub-ranges out of Cells. The edge search finds the first row and column
 * past the last non-null value.
 */
using System;

namespace BRIVIRIO.Xlsx
{
    /// <summary>
    /// エクセル等に転記する際空白セルを作らないように関数。
    /// </summary>
    public class XlsxRange
    {
        /// <summary>
        /// 記録するセル。
        /// </summary>
        public XlsxSheetCell[,] Cells { get; private set; }

        public object this[int row, int column]
        {
            get
            {
                // Returns the cell's Value, not the cell.
                return this.Cells[row, column].Value;
            }
            set
            {
                this.Cells[row, column].Value = value;
            }
        }

        public object[,] Value
        {
            get
            {
                int rowCount = this.Cells.GetLength(0);
                int columnCount = this.Cells.GetLength(1);
                // A new array is built on each read, so writing into it does not change the cells.
                var result = new object[rowCount, columnCount];
                for (int i = 0; i <= rowCount - 1; i++)
                {
                    for (int j = 0; j <= columnCount - 1; j++)
                    {
                        result[i, j] = this.Cells[i, j].Value;
                    }
                }

                return result;
            }
            set
            {
                // A null array is ignored and leaves every cell as it was.
                if (value == null)
                {
                    return;
                }
                var valueArray = value;
                int rowCount = this.Cells.GetLength(0);
                int columnCount = this.Cells.GetLength(1);
                // The shape must match exactly; the input is read from index 0, so it is expected
                // to be zero-based.
                if (valueArray.GetLength(0) != rowCount || valueArray.GetLength(1) != columnCount)
                {
                    throw new ArgumentException();
                }

                for (int i = 0; i <= rowCount - 1; i++)
                {
                    for (int j = 0; j <= columnCount - 1; j++)
                    {
                        this.Cells[i, j].Value = valueArray[i, j];
                    }
                }
            }

        }

        /// <summary>
        /// <see cref="Cells"/>の生成に使うテンプレ。
        /// </summary>
        public XlsxSheetCell CellTemplate => new XlsxSheetCell();

        internal XlsxRange(XlsxSheetCell[,] cells)
        {
            // The array is stored, not copied, so later writes to it through either reference are
            // seen by both.
            this.Cells = cells;
        }

        internal XlsxRange(int rowCount, int columnCount)
        {
            this.Cells = new XlsxSheetCell[rowCount, columnCount];
            for (int i = 0; i <= rowCount - 1; i++)
            {
                for (int j = 0; j <= columnCount - 1; j++)
                {
                    // CellTemplate builds a new cell on each read, so no two slots share a cell.
                    this.Cells[i, j] = this.CellTemplate;
                }
            }
        }


        /// <summary>
        /// 空白セルの左端を取得する。
        /// </summary>
        /// <returns>空白セルの始点</returns>
        public Edge GetAllNullCellsLeftEdge()
        {
            this.GetAllNullCellsRowIndex();
            this.GetAllNullCellsColumnIndex();
            // Example: in a 2x3 range with a value only at [0,1], the edge is row 1, column 2; an
            // all-null range gives -1 and -1.
            return new Edge(this.GetAllNullCellsRowIndex(), this.GetAllNullCellsColumnIndex());
        }

        private XlsxRange GetXlsxRange(object cell1, object cell2)
        {
            // Both start at zero because the converter builds the column by multiplying the value
            // already in columnIndex by 26.
            int row1 = 0;
            int column1 = 0;
            ExcelFormat.ConvertFromA1StyleReference(cell1, ref row1, ref column1);

            int row2 = 0;
            int column2 = 0;
            ExcelFormat.ConvertFromA1StyleReference(cell2, ref row2, ref column2);

            // Reversed references, such as "C4" followed by "B2", are rejected.
            if (row2 < row1)
            {
                throw new ArgumentException();
            }

            if (column2 < column1)
            {
                throw new ArgumentException();
            }

            // Both references go through ConvertFromA1StyleReference, which gives 1-based row and
            // column numbers ("A1" is 1, 1), so one is taken off each to index Cells.
            int newRowSize = row2 - row1 + 1;
            int newColumnSize = column2 - column1 + 1;

            // Example: "B2" to "C4" gives rows 2 to 4 and columns 2 to 3, a 3x2 block copied from
            // Cells[1..3, 1..2].
            XlsxSheetCell[,] newCells = new XlsxSheetCell[newRowSize, newColumnSize];
            for (int i = row1; i <= row2; i++)
            {
                for (int j = column1; j <= column2; j++)
                {
                    newCells[i - row1, j - column1] = this.Cells[i - 1, j - 1];
                }
            }

            return new XlsxRange(newCells);
        }
        private XlsxRange GetXlsxRange(object cell1)
        {
            int row = 0;
            int column = 0;
            ExcelFormat.ConvertFromA1StyleReference(cell1, ref row, ref column);

            // A single reference gives a 1x1 range; "A1" maps to Cells[0, 0].
            XlsxSheetCell[,] result = { { this.Cells[row - 1, column - 1] } };

            return new XlsxRange(result);

        }

        private void SetXlsxRange(object cell1, object cell2)
        {
            int row1 = 0;
            int column1 = 0;
            ExcelFormat.ConvertFromA1StyleReference(cell1, ref row1, ref column1);

            int row2 = 0;
            int column2 = 0;
            ExcelFormat.ConvertFromA1StyleReference(cell2, ref row2, ref column2);

            if (row2 < row1)
            {
                throw new ArgumentException();
            }

            if (column2 < column1)
            {
                throw new ArgumentException();
            }

            int newRowSize = row2 - row1;
            int newColumnSize = column2 - column1;

            XlsxSheetCell[,] newCells = new XlsxSheetCell[newRowSize, newColumnSize];
            for (int i = row1; i <= row2; i++)
            {
                for (int j = column1; j <= column2; j++)
                {
                    this.Cells[i, j] = newCells[i, j];
                }
            }
        }
        private void SetXlsxRange(object cell1)
        {
            int row = 0;
            int column = 0;
            ExcelFormat.ConvertFromA1StyleReference(cell1, ref row, ref column);

            XlsxSheetCell[,] result = new XlsxSheetCell[0, 0];

            this.Cells[0, 0] = result[row, column];
        }

        private int GetAllNullCellsRowIndex()
        {

            int xLength = this.Cells.GetLength(0);
            int YLength = this.Cells.GetLength(1);
            var result = -1;
            // Scans from the last row upward and returns one past the first row found with a
            // non-null Value.
            for (int i = xLength - 1; 0 <= i; i--)
            {
                for (int j = 0; j <= YLength - 1; j++)
                {
                    if (this.Cells[i, j].Value != null)
                    {
                        return i + 1;
                    }

                }
            }
            return result;
        }

        private int GetAllNullCellsColumnIndex()
        {
            int xLength = this.Cells.GetLength(0);
            int YLength = this.Cells.GetLength(1);
            var result = -1;
            // The same search by column, starting from the rightmost column.
            for (int j = YLength - 1; 0 <= j; j--)
            {
                for (int i = 0; i <= xLength - 1; i++)
                {
                    if (this.Cells[i, j].Value != null)
                    {
                        return j + 1;
                    }
                }
            }
            return result;
        }
    }

}
