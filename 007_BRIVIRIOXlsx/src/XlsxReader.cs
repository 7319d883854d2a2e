using System;
using Excel = Microsoft.Office.Interop.Excel;

namespace BRIVIRIO.Xlsx
{
    public class XlsxReader
    {
        /// <summary>
        ///     Excelファイルを読み込む
        ///     fileName is given as XlsxWriter takes it, without extension. Every sheet is read in
        ///     workbook order, and the Keywords property that the writer set comes back in Keywords.
        /// </summary>
        public XlsxFileObject Read(string fileName)
        {
            var xlApp = new Excel.Application();
            xlApp.DisplayAlerts = false;
            Excel.Workbooks workbooks = null;
            Excel.Workbook workbook = null;
            Excel.Sheets sheets = null;

            try
            {
                workbooks = xlApp.Workbooks;
                workbook = workbooks.Open(fileName);
                sheets = workbook.Sheets;

                var fileObject = new XlsxFileObject();
                fileObject.Keywords = workbook.BuiltinDocumentProperties["Keywords"].Value;
                for (var i = 1; i <= sheets.Count; i++)
                {
                    fileObject.Add(ReadSheet(sheets[i] as Excel.Worksheet));
                }

                workbook.Close(false, Type.Missing, Type.Missing);
                return fileObject;
            }
            finally
            {
                XlsxWriter.ReleaseComObject(sheets);
                XlsxWriter.ReleaseComObject(workbook);
                XlsxWriter.ReleaseComObject(workbooks);
                XlsxWriter.ReleaseComObject(xlApp);
            }
        }

        private XlsxSheet ReadSheet(Excel.Worksheet workSheet)
        {
            Excel.Range cells = null;
            Excel.Range startRange = null;
            Excel.Range usedRange = null;
            Excel.Range targetRange = null;

            try
            {
                cells = workSheet.Cells;
                startRange = cells[1, 1];
                usedRange = workSheet.UsedRange;
                // Read from A1, so each value keeps its sheet position even when leading rows or
                // columns are blank.
                targetRange = workSheet.Range[startRange, usedRange];

                // A range of several cells gives a one-based array, as Sheet.Value takes it; a single
                // cell gives its value alone.
                var value = targetRange.Value;
                var values = value as object[,];
                if (values == null)
                {
                    values = (object[,])Array.CreateInstance(typeof(object), new[] { 1, 1 }, new[] { 1, 1 });
                    values[1, 1] = value;
                }

                var sheet = new XlsxSheet(workSheet.Name);
                sheet.Sheet.Value = values;
                return sheet;
            }
            finally
            {
                XlsxWriter.ReleaseComObject(cells);
                XlsxWriter.ReleaseComObject(startRange);
                XlsxWriter.ReleaseComObject(usedRange);
                XlsxWriter.ReleaseComObject(targetRange);
                XlsxWriter.ReleaseComObject(workSheet);
            }
        }
    }
}
