/*
 * Builds a spreadsheet file through the Excel COM interop, writing every sheet of an
 * XlsxFileObject into its own worksheet. Write starts a new Excel instance, saves an empty book
 * under the given name and reopens it. It then adds sheets, and for each sheet in turn it renames,
 * clears, fills, colours, formats and merges the target worksheet before saving and closing the
 * book. The book and current-sheet properties are state shared by these methods, so the call order
 * matters: Workbooks, then Workbook and Sheets, then WorkSheet for each sheet. Each COM object
 * obtained along the way is handed to ReleaseComObject in a finally block.
 */
using System;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;

namespace BRIVIRIO.Xlsx
{
    public partial class XlsxWriter
    {
        /// <summary>
        /// Shared COM handles set during Write and read by the helper methods; WorkSheet points at
        /// the sheet currently being written and is replaced for each sheet.
        /// </summary>
        private Excel.Workbooks Workbooks { get; set; }
        private Excel.Workbook Workbook { get; set; }
        private Excel.Sheets Sheets { get; set; }
        private Excel.Worksheet WorkSheet { get; set; }

        /// <summary>
        ///     Excelファイルを作成
        /// </summary>
        public void Write(string fileName, XlsxFileObject fileObject,
            Action writedSheetAction = null)
        {
            // Creates a new instance of the spreadsheet application, so no running instance is
            // reused and this method owns the one it starts.
            var xlApp = new Excel.Application();
            // Turns off Excel's prompts so that SaveAs and Close run without waiting for a user to
            // answer a dialog.
            xlApp.DisplayAlerts = false;

            try
            {
                // Must be set before CreateFile and InitWorkSheets, which both go through this
                // collection.
                Workbooks = xlApp.Workbooks;

                //ファイル作成
                CreateFile(fileName);

                //オブジェクトでもっているシート数分データを格納する
                InitWorkSheets(fileName, fileObject.Count);

                // Equivalent to i < Count; with zero sheets the loop is skipped and the empty book
                // is still saved and closed.
                for (var i = 0; i <= fileObject.Count - 1; i++)
                {
                    // Sheet i of the object goes to worksheet i + 1, because the COM Sheets
                    // collection is indexed from 1.
                    Write(fileName, i, fileObject.Sheets[i]);
                    // The optional callback runs once after each sheet is written, for example to
                    // report progress.
                    if (writedSheetAction != null)
                        writedSheetAction();
                }
                // Closes the book opened in InitWorkSheets and saves the changes to it.
                Workbook.Close(true, Type.Missing, Type.Missing);
            }
            finally
            {
                //MEMO:生成したexcelオブジェクトは外部参照しているためここで解放する
                ReleaseComObject(xlApp);
                // Releases the book, sheet collection and last worksheet even when writing failed
                // partway.
                DisposeWorkSheets();
            }
        }

        /// <summary>
        /// Handles one sheet: selects worksheet sheetIndex + 1, renames it, clears its cells and
        /// writes the data from A1. The worksheet reference is released before the next sheet is
        /// started.
        /// </summary>
        private void Write(string fileName, int sheetIndex, 
                            XlsxSheet sheet)
        {
            try
            {
                InitWorkSheet(sheetIndex);
                SetWorkSheet(sheet.Name);
                ClearSheet();
                WriteSheet(fileName, sheet, 1, 1);
            }
            finally
            {
                DisposeWorkSheet();
            }
        }

        /// <summary>
        /// columnOffset and rowOffset are 1-based Excel coordinates of the top-left cell. Values
        /// below 1 are rejected before any COM call is made.
        /// </summary>
        private void WriteSheet(string fileName, XlsxSheet sheet, 
                                int columnOffset = 1, int rowOffset = 1)
        {
            if (columnOffset < 1)
                throw new ArgumentException();
            if (rowOffset < 1)
                throw new ArgumentException();

            Excel.Range startPointRange = null;
            Excel.Range startRange = null;
            Excel.Range endPointRange = null;
            Excel.Range endRange = null;
            Excel.Range targetRange = null;

            try
            {
                // Last row and column of the target block: 3 data rows at rowOffset 1 end on row 1
                // + 3 - 1 = 3.
                var rowCount = rowOffset + sheet.Value.GetLength(0) - 1;
                var columnCount = columnOffset + sheet.Value.GetLength(1) - 1;

                Console.WriteLine("rowCount:" + rowCount + "columnCount:" + columnCount);

                startPointRange = WorkSheet.Cells;
                startRange = startPointRange[rowOffset, columnOffset];

                endPointRange = WorkSheet.Cells;
                endRange = endPointRange[rowCount, columnCount];

                targetRange = WorkSheet.Range[startRange, endRange];
                var values = sheet.Value;
                // Assigns the whole 2-D array to the range in one COM call instead of writing cell
                // by cell; the array's row 0 lands on rowOffset.
                targetRange.Value = values;

                targetRange.Columns.AutoFit();

                // These steps run after the values are written, because header colouring checks
                // each cell's value and formulas overwrite values already placed.
                ColoringHeaderCells(sheet, columnOffset, rowOffset);
                SetFormatConditionesToCell(sheet);
                SetFormulaToCell(sheet);
                SetSheetOption(sheet);
            }
            catch(Exception ex)
            {
                // Prints file, method and line for each stack frame to the console, then rethrows
                // the original exception unchanged.
                var trace = new System.Diagnostics.StackTrace(ex, true);

                foreach (var frame in trace.GetFrames())
                {
                    Console.WriteLine("Error File Name:" + frame.GetFileName());
                    Console.WriteLine("Error Method:" + frame.GetMethod());
                    Console.WriteLine("Error Line Number:" + frame.GetFileLineNumber());
                }
                throw;
            }
            finally
            {
                ReleaseComObject(startPointRange);
                ReleaseComObject(startRange);
                ReleaseComObject(endPointRange);
                ReleaseComObject(endRange);
                ReleaseComObject(targetRange);
            }
        }

        /// <summary>
        /// Reopens the file that CreateFile saved and stores the file name in the book's Keywords
        /// document property.
        /// </summary>
        private void InitWorkSheets(string fileName, int count)
        {
            Workbook = Workbooks.Open(fileName); //既存のファイルを開く
            Workbook.BuiltinDocumentProperties["Keywords"].Value = fileName;
            Sheets = Workbook.Sheets;
            // Adds count new sheets to whatever sheets the new book already holds.
            IfNeedAddWorkSheet(count);
        }

        private void InitWorkSheet(int sheetIndex)
        {
            var index = sheetIndex + 1;
            WorkSheet = Sheets[index] as Excel.Worksheet;
        }

        private void CreateFile(string fileName)
        {
            // SaveAs is given the name without an extension, so the ".xlsx" form is checked and
            // deleted here to start from a fresh file.
            var fullPath = fileName + ".xlsx";
            if (File.Exists(fullPath))
            {
                File.Delete(fullPath);
            }

            Workbook = Workbooks.Add(Type.Missing);

            //ブック保存
            Workbook.SaveAs(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                            Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing,
                            Type.Missing, Type.Missing, Type.Missing, Type.Missing);

        }

        /// <summary>
        /// Calls Sheets.Add once for each of count iterations, whatever the current number of
        /// sheets.
        /// </summary>
        private void IfNeedAddWorkSheet(int count)
        {
            for (var i = 0; i <= count - 1; i++)
            {
                Sheets.Add();
            }
        }

        private void SetWorkSheet(string name)
        {
            // The sheet is selected before it is renamed; the name comes from XlsxSheet.Name.
            WorkSheet.Select();
            WorkSheet.Name = name;
        }

        private void DisposeWorkSheets()
        {
            if (Workbooks != null)
            {
                ReleaseComObject(Workbooks);
            }

            if (Workbook != null)
            {
                ReleaseComObject(Workbook);
            }

            if (Sheets != null)
            {
                ReleaseComObject(Sheets);
            }

            DisposeWorkSheet();
        }

        private void DisposeWorkSheet()
        {
            if (WorkSheet != null)
            {
                ReleaseComObject(WorkSheet);
            }
        }

        /// <summary>
        /// Clears values and formatting from every cell of the current worksheet.
        /// </summary>
        private void ClearSheet()
        {
            Excel.Range targetRange = null;

            try
            {
                targetRange = WorkSheet.Cells;
                targetRange.Clear();
            }
            finally
            {
                ReleaseComObject(targetRange);
            }
        }

        private void ColoringHeaderCells(XlsxSheet sheet, int columnOffset, int rowOffset)
        {
            Excel.Range targetRange = null;
            Excel.Range startPointRange = null;
            Excel.Range startRange = null;
            Excel.Range endPointRange = null;
            Excel.Range endRange = null;

            //MEMO:列（ヘッダー）を塗る
            var headerCellLimit = sheet.Value.GetLength(1);
            try
            {
                startPointRange = WorkSheet.Cells;
                startRange = startPointRange[rowOffset, columnOffset];

                endPointRange = WorkSheet.Cells;
                endRange = endPointRange[rowOffset, columnOffset + headerCellLimit];

                targetRange = WorkSheet.Range[startRange, endRange];

                // Visits Excel columns columnOffset through headerCellLimit of the first written
                // row; with offset 1 and 4 columns this is columns 1 to 4.
                for (var column = columnOffset; column <= headerCellLimit; column++)
                {
                    ColoringHeaderCell(column, rowOffset);
                }
            }
            finally
            {
                ReleaseComObject(targetRange);
                ReleaseComObject(startPointRange);
                ReleaseComObject(startRange);
                ReleaseComObject(endPointRange);
                ReleaseComObject(endRange);
            }
        }

        /// <summary>
        /// Fills a single cell with light green, but only when it holds a value;
        /// ColorTranslator.ToOle converts the colour to the integer that Interior.Color expects.
        /// </summary>
        private void ColoringHeaderCell(int column, int row)
        {
            Excel.Range targetRange = null;
            Excel.Range targetTopRightRange = null;

            try
            {
                targetRange = WorkSheet.Cells;
                targetTopRightRange = targetRange[row, column];
                if (targetTopRightRange.Value != null)
                {
                    targetTopRightRange.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGreen);
                }
            }
            finally
            {
                ReleaseComObject(targetRange);
                ReleaseComObject(targetTopRightRange);
            }
        }

        /// <summary>
        /// Walks the data rows of the value array, skipping array row 0, which is the header row
        /// written on Excel row 1. Zero-based array row 1, column 0 becomes Excel row 2, column 1.
        /// </summary>
        private void SetFormatConditionesToCell(XlsxSheet sheet, int columnOffset = 0, int rowOffset = 0, object defaultValue = null)
        {
            var headerCellLimit = sheet.Value.GetLength(0) - 1;
            var rowDefinitionCellLimit = sheet.Value.GetLength(1) - 1;
            for (var row = rowOffset + 1; row <= headerCellLimit; row++)
            {
                for (var column = columnOffset; column <= rowDefinitionCellLimit; column++)
                {
                    // Cell settings come from sheet.Sheet.Rows and use the same zero-based indices
                    // as sheet.Value.
                    var cell = sheet.Sheet.Rows[row].Cells[column];
                    var excelColun = column + 1;
                    var excelRow = row + 1;
                    SetFormatConditionesToCell(cell, excelColun, excelRow);
                }
            }
        }

        /// <summary>
        /// Adds two conditional formats to one cell: text equal to "--" and text differing from the
        /// cell's default value. Cells whose default is null or empty get no rules.
        /// </summary>
        private void SetFormatConditionesToCell(XlsxSheetCell cell, int column, int row)
        {
            Excel.Range targetRange = null;
            Excel.Range targetTopRightRange = null;
            if (cell.DefaultValue == null)
                return;

            try
            {
                targetRange = WorkSheet.Cells;
                targetTopRightRange = targetRange[row, column];

                Console.WriteLine("条件付き書式:行-" + row.ToString() + " 列-" + column.ToString());
                Console.WriteLine("規定値:" + cell.DefaultValueString());

                var defaultValue = cell.DefaultValue == null ||
                                   cell.DefaultValueString() == string.Empty
                                   ? null
                                   : cell.DefaultValueString();

                if (defaultValue == null)
                    return;

                targetTopRightRange.FormatConditions.Add(Excel.XlFormatConditionType.xlCellValue,
                                                        Excel.XlFormatConditionOperator.xlEqual, "--",
                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                targetTopRightRange.FormatConditions.Add(Excel.XlFormatConditionType.xlCellValue,
                                                        Excel.XlFormatConditionOperator.xlNotEqual,
                                                        defaultValue,
                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                //色の定義
                targetTopRightRange.FormatConditions[1].Font.ColorIndex = 1;
                targetTopRightRange.FormatConditions[2].Font.ColorIndex = 3;
            }
            finally
            {
                ReleaseComObject(targetRange);
                ReleaseComObject(targetTopRightRange);
            }
        }

        /// <summary>
        /// Uses the same header-skipping traversal and zero-to-one-based index shift as
        /// SetFormatConditionesToCell.
        /// </summary>
        private void SetFormulaToCell(XlsxSheet sheet, int columnOffset = 0, int rowOffset = 0, object defaultValue = null)
        {
            var headerCellLimit = sheet.Value.GetLength(0) - 1;
            var rowDefinitionCellLimit = sheet.Value.GetLength(1) - 1;
            for (var row = rowOffset + 1; row <= headerCellLimit; row++)
            {
                for (var column = columnOffset; column <= rowDefinitionCellLimit; column++)
                {
                    var cell = sheet.Sheet.Rows[row].Cells[column];
                    var excelColun = column + 1;
                    var excelRow = row + 1;
                    SetFormulaToCell(cell, excelColun, excelRow);
                }
            }
        }

        private void SetFormulaToCell(XlsxSheetCell cell, int column, int row)
        {
            Excel.Range targetRange = null;
            Excel.Range targetTopRightRange = null;
            // Cells without a default value are skipped, so a formula is only written on cells
            // that also have a default.
            if (cell.DefaultValue == null)
                return;

            try
            {
                targetRange = WorkSheet.Cells;
                targetTopRightRange = targetRange[row, column];

                var formula = cell.Formula;

                if (formula == null)
                    return;

                // The formula text must be in R1C1 notation, and it replaces the value written
                // earlier by the block assignment.
                targetTopRightRange.FormulaR1C1 = formula;
            }
            finally
            {
                ReleaseComObject(targetRange);
                ReleaseComObject(targetTopRightRange);
            }
        }

        /// <summary>
        /// Applies optional per-sheet border and merge settings; a sheet without options is left as
        /// written.
        /// </summary>
        private void SetSheetOption(XlsxSheet sheet)
        {
            var options = sheet.Sheet.Options;

            if (options == null)
                return;

            // Each group below may be null; the helpers then do nothing.
            SetBorderLines(options.BorderLines);
            MergeCells(options.Marges);
        }

        private void SetBorderLines(RangeBorderLineGroup rangeBorderLines)
        {
            if (rangeBorderLines == null)
                return;
            foreach (var b in rangeBorderLines)
            {
                SetBorderLine(b);
            }
        }

        private void MergeCells(RangeValueObjectGroup rangeValues)
        {
            if (rangeValues == null)
                return;
            foreach (var rangeValue in rangeValues)
            {
                MergeCell(rangeValue);
            }
        }

        /// <summary>
        /// StartTop, StartLeft, LastBottom and LastRight are used directly as 1-based Excel row and
        /// column numbers of the corners, with the row first.
        /// </summary>
        private void MergeCell(RangeValueObject rangeValue)
        {
            Excel.Range rangePoint = null;
            Excel.Range startRange = null;
            Excel.Range endRange = null;
            Excel.Range mergeRange = null;
            try
            {
                rangePoint = WorkSheet.Cells;
                startRange = rangePoint[rangeValue.StartTop, rangeValue.StartLeft];
                endRange = rangePoint[rangeValue.LastBottom, rangeValue.LastRight];
                mergeRange = WorkSheet.Range[startRange, endRange];
                mergeRange.Merge();
            }
            finally
            {
                ReleaseComObject(rangePoint);
                ReleaseComObject(startRange);
                ReleaseComObject(endRange);
                ReleaseComObject(mergeRange);
            }
        }
    }
}
