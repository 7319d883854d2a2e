/*
 * Keeps a grid of rows and columns of cells and places tables into it, each as one header row
 * followed by its data rows. SetValue first grows the grid, then writes header text into existing
 * cells and puts data cells into their slots. AddRight finds the first column past the rightmost
 * non-empty cell and calls SetValue there. Resize only adds rows and columns and never removes
 * them, while OnAddingRow and OnAddingColumn pad rows with template cells up to Columns.Count.
 * Value and AggregateEquealsDefault expose the grid as two-dimensional arrays indexed [row,
 * column].
 */
using System;
using System.Drawing;

namespace BRIVIRIO.Xlsx
{
    public class Sheet : ISheet
    {
        public XlsxSheetRowCollection Rows { get; private set; }
        public XlsxSheetColumnCollection Columns { get; private set; }
        public XlsxSheetOptions Options { get; private set; }

        public XlsxSheetRow RowTemplate
        {
            get
            {
                // Each read builds a new row with one CellTemplate entry for each current column.
                XlsxSheetRow row = new XlsxSheetRow();
                for (int i = 0; i <= this.Columns.Count - 1; i++)
                {
                    row.Cells.Add(row.CellTemplate);
                }

                return row;
            }
        }

        /// <summary>
        /// Both counts fall back to -1 only when the collection is null; the constructor sets both
        /// collections, so a new sheet reports 0 and 0.
        /// </summary>
        public int RowCount { get { return this.Rows?.Count ?? -1; } }
        public int ColumnCount { get { return this.Columns?.Count ?? -1; } }

        public object[,] Value
        {
            get
            {
                var result = new object[this.RowCount, this.ColumnCount];

                for (int i = 0; i <= RowCount - 1; i++)
                {
                    for (int j = 0; j <= this.ColumnCount - 1; j++)
                    {
                        System.Console.WriteLine("ゲットするテーブルのセルの値:" + this.Rows[i].Cells[j].Value?.ToString());
                        System.Console.WriteLine("ゲットするテーブルのセルのテキスト:" + this.Rows[i].Cells[j].ToString());
                        // Each slot gets the cell's ToString() rather than its Value, so the array
                        // holds text; every cell also writes two console lines.
                        result[i, j] = this.Rows[i].Cells[j].ToString();
                    }
                }

                return result;
            }
            set
            {
                // A shape mismatch triggers Resize, which only grows the grid: a 3x3 sheet given a
                // 2x4 array gains one column, row 2 stays untouched, and only rows 0 and 1 are
                // written.
                if (value.GetLength(0) != this.RowCount || value.GetLength(1) != this.ColumnCount)
                {
                    Resize(value.GetLength(0), value.GetLength(1));
                }

                for (int i = 0; i <= value.GetLength(0) - 1; i++)
                {
                    for (int j = 0; j <= value.GetLength(1) - 1; j++)
                    {
                        // Counts from the array's own lower bounds, so a 1-based Excel range
                        // array and a 0-based array such as the getter's both fit.
                        var cellValue = value[i + value.GetLowerBound(0), j + value.GetLowerBound(1)];
                        this.Rows[i].Cells[j].Value = cellValue;
                    }
                }
            }
        }

        public bool[,] AggregateEquealsDefault
        {
            get
            {
                bool[,] result = new bool[this.RowCount, this.ColumnCount];

                for (int i = 0; i <= RowCount - 1; i++)
                {
                    for (int j = 0; j <= this.Columns.Count - 1; j++)
                    {
                        // True where the cell reports IsDefault; the array has the same shape as
                        // Value.
                        result[i, j] = this.Rows[i].Cells[j].IsDefault;
                    }
                }

                return result;
            }
        }

        public Sheet( XlsxSheetOptions options = null)
        {
            this.Rows = new XlsxSheetRowCollection(this);
            this.Columns = new XlsxSheetColumnCollection(this);
            this.Options = options;
        }

        public void SetValue(XlsxTable table, Point position)
        {
            if (table == null)
            {
                throw new ArgumentException();
            }

            // Point.X is taken as the row offset and Point.Y as the column offset.
            SetValue(table, position.X, position.Y);
        }

        /// <summary>
        /// テーブルの値を配置する。
        /// </summary>
        /// <param name="table"></param>
        /// <param name="rowOffset"></param>
        /// <param name="columnOffset"></param>
        public void SetValue(XlsxTable table, int rowOffset = 0, int columnOffset = 0)
        {
            if (table == null)
            {
                throw new ArgumentException();
            }

            // The +1 is the header row: rowOffset 2 with a table of 3 rows and 4 columns needs 6
            // rows and columnOffset + 4 columns, and places the header in row 2 and the data in
            // rows 3 to 5.
            var requireRowCount = rowOffset + table.Rows.Count + 1;
            var requireColumnCount = columnOffset + table.Columns.Count;
            Resize(requireRowCount, requireColumnCount);

            try
            {
                System.Console.WriteLine("SetValue_RowOffset=" + rowOffset.ToString());
                System.Console.WriteLine("SetValue_ColumnOffset=" + columnOffset.ToString());
                SetValueTableHeaders(table, rowOffset, columnOffset);
                SetValueTableContents(table, rowOffset, columnOffset);

            }
            catch (ArgumentOutOfRangeException e)
            {
                // An index error, for example from a negative offset, is rethrown with the sheet
                // size and the offsets added to the message.
                throw new ArgumentOutOfRangeException("ArgumentOutOfRangeException:RowCount - " + this.RowCount.ToString() + " ColumnCount - " + this.ColumnCount.ToString()
                    + " ColumnPosition - " + columnOffset.ToString() + " RowPosition - " + rowOffset.ToString(), e);
            }

        }

        /// <summary>
        /// 右にテーブルを追加する。
        /// </summary>
        /// <param name="table"></param>
        /// <param name="rowOffset"></param>
        /// <param name="columnOffset"></param>
        public void AddRight(XlsxTable table, int rowOffset = 0, int columnOffset = 1)
        {
            if (table == null)
            {
                throw new ArgumentException();
            }

            // Only ColumnIndex is used. If columns 0 to 3 hold values it is 4, and the default
            // columnOffset 1 puts the table at column 5 with column 4 left blank; on an all-empty
            // sheet it is -1, so the table starts at column 0.
            int equalColumnIndex = this.GetLeftEdgeByAllNullCells().ColumnIndex + columnOffset;
            this.SetValue(table, rowOffset, equalColumnIndex);
        }

        public void SetOptions(XlsxSheetOptions options)
        {
            this.Options = options;
        }
        public void OnAddingRow(XlsxSheetRow xlsxSheetRow)
        {
            // Pads the row with template cells until it reaches the current column count; longer
            // rows are left as they are.
            while (xlsxSheetRow.Cells.Count < this.Columns.Count)
            {
                xlsxSheetRow.Cells.Add(xlsxSheetRow.CellTemplate);
            }
            for (int i = 0; i <= this.Columns.Count - 1; i++)
            {
                var column = this.Columns[i];
            }
            this.RefreshColumn();
        }

        public void OnAddingColumn(XlsxSheetColumn xlsxSheetColumn)
        {
            // With no rows there is nothing to pad.
            if (this.Rows.Count < 1)
            {
                return;
            }

            for (int i = 0; i <= this.Rows.Count - 1; i++)
            {
                var row = this.Rows[i];
                // Pads every existing row up to the current column count, in the same way
                // OnAddingRow pads a single row.
                while (row.Cells.Count < this.Columns.Count)
                {
                    row.Cells.Add(row.CellTemplate);
                }

            }

            this.RefreshRow();
        }

        private void RefreshColumn()
        {
            for (int i = 0; i <= this.Rows.Count - 1; i++)
            {
                var row = this.Rows[i];
                for (int j = 0; j <= this.Columns.Count - 1; j++)
                {
                    var column = this.Columns[j];
                }
                
            }

        }

        private void RefreshRow()
        {
            for (int i = 0; i <= this.Rows.Count - 1; i++)
            {
                var row = this.Rows[i];
                for (int j = 0; j <= this.Columns.Count - 1; j++)
                {
                    var column = this.Columns[j];
                }
                
            }
        }



        private void Resize(int rowSize, int columnSize)
        {
            ResizeRow(rowSize);
            ResizeColumn(columnSize);
        }

        private void ResizeColumn(int columnSize)
        {
            // A target at or below the current count gives an add of zero or less and no change,
            // so the sheet never shrinks.
            var add = columnSize - this.ColumnCount;
            for (int i = 0; i <= add - 1; i++)
            {
                this.Columns.Add(new XlsxSheetColumn());
            }
        }

        private void ResizeRow(int rowSize)
        {
            var add = rowSize - this.RowCount;
            for (int i = 0; i <= add - 1; i++)
            {
                this.Rows.Add(new XlsxSheetRow());
            }
            
        }

        private void SetValueTableHeaders(XlsxTable table, int rowOffset = 0, int columnOffset = 0)
        {
            int rowCount = table.Rows.Count;
            int columnCount = table.Columns.Count;
            


            for (int i = 0; i <= columnCount - 1; i++)
            {
                int rowIndex = 0 + rowOffset;
                int columnIndex = i + columnOffset;
                string headerText = table.Columns[i].HeaderText;
                System.Console.WriteLine("ヘッダーテキスト:" + headerText);
                // Header text goes into the Value of the cell already in the sheet at row
                // rowOffset.
                this.Rows[rowIndex].Cells[columnIndex].Value = headerText;
                

            }
        }

        private void SetValueTableContents(XlsxTable table, int rowOffset = 0, int columnOffset = 0)
        {
            int rowCount = table.Rows.Count;
            int columnCount = table.Columns.Count;

            for (int i = 0; i <= rowCount - 1; i++)
            {
                for (int j = 0; j <= columnCount - 1; j++)
                {
                    int rowIndex = i + 1 + rowOffset;
                    int columnIndex = j + columnOffset;
                    var cell = table.Rows[i].Cells[j];
                    System.Console.WriteLine("セットするテーブルのセルのポジション:Row - " + i.ToString() + "Column - " + j.ToString());
                    System.Console.WriteLine("セットするテーブルのセルの値:" + cell.Value?.ToString());
                    System.Console.WriteLine("シートのセルのポジション:Row - " + rowIndex.ToString() + "Column - " + columnIndex.ToString());
                    // Unlike the header step, this puts the table's cell itself into the slot
                    // instead of setting only its Value.
                    this.Rows[rowIndex].Cells[columnIndex] = cell;
                }
            }
        }

        private Edge GetLeftEdgeByAllNullCells()
        {
            // Row and column are each one past the last row or column with any non-null Value, or
            // -1 when every cell is null.
            var rowIndex = this.GetAllNullCellsRowIndex();
            var coluymnIndex = this.GetAllNullCellsColumnIndex();
            return new Edge(rowIndex, coluymnIndex);
        }

        private int GetAllNullCellsRowIndex()
        {
            int xLength = this.Rows.Count;
            int yLength = this.Columns.Count;
            try
            {
                var result = -1;
                // Scans rows from the bottom and stops at the first one holding a non-null cell:
                // values in rows 0 and 2 of a 4-row sheet give 3.
                for (int i = xLength - 1; 0 <= i; i--)
                {
                    for (int j = 0; j <= yLength - 1; j++)
                    {
                        if (this.Rows[i].Cells[j].Value != null)
                        {
                            return i + 1;
                        }

                    }
                }
                return result;
            }
            catch (ArgumentOutOfRangeException e)
            {
                // A row with fewer cells than Columns.Count makes Cells[j] throw; the rethrow adds
                // the grid size to the message.
                throw new ArgumentOutOfRangeException("ArgumentOutOfRangeException:RowCount-" + xLength.ToString() + " ColumnCount-" + yLength.ToString(), e);
            }
        }

        private int GetAllNullCellsColumnIndex()
        {
            int xLength = this.Rows.Count;
            int yLength = this.Columns.Count;
            try
            {


                var result = -1;
                // Scans columns from the right and returns one past the rightmost column holding
                // any value.
                for (int j = yLength - 1; 0 <= j; j--)
                {
                    for (int i = 0; i <= xLength - 1; i++)
                    {
                        if (this.Rows[i].Cells[j].Value != null)
                        {
                            return j + 1;
                        }
                    }
                }
                return result;
            }
            catch (ArgumentOutOfRangeException e)
            {
                throw new ArgumentOutOfRangeException("ArgumentOutOfRangeException:RowCount-" + xLength.ToString() + " ColumnCount-" + yLength.ToString(), e);
            }
        }
    }
}
