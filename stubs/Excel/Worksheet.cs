// Stand-in for Microsoft.Office.Interop.Excel Sheets and Worksheet: only the members 007 calls,
// over ClosedXML worksheets.
using System;
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Sheets
    {
        private XLWorkbook XLWorkbook { get; set; }

        internal Sheets(XLWorkbook workbook)
        {
            this.XLWorkbook = workbook;
        }

        public int Count => this.XLWorkbook.Worksheets.Count;

        /// <summary>
        /// One-based, like Excel; gives a Worksheet.
        /// </summary>
        public object this[object Index] => new Worksheet(this.XLWorkbook.Worksheet(Convert.ToInt32(Index)));

        /// <summary>
        /// Like Excel: the new "SheetN" goes before the active sheet and becomes the active one.
        /// </summary>
        public object Add()
        {
            var active = this.XLWorkbook.Worksheets.FirstOrDefault(s => s.TabActive) ?? this.XLWorkbook.Worksheet(1);
            var number = this.XLWorkbook.Worksheets.Count + 1;
            while (this.XLWorkbook.Worksheets.Contains("Sheet" + number))
                number++;
            var sheet = this.XLWorkbook.Worksheets.Add("Sheet" + number, active.Position);
            sheet.SetTabActive();
            return new Worksheet(sheet);
        }
    }

    public class Worksheet
    {
        private IXLWorksheet XLWorksheet { get; set; }

        internal Worksheet(IXLWorksheet worksheet)
        {
            this.XLWorksheet = worksheet;
        }

        public string Name
        {
            get { return this.XLWorksheet.Name; }
            set { this.XLWorksheet.Name = value; }
        }

        /// <summary>
        /// Every cell of the sheet; indexing it gives sheet positions.
        /// </summary>
        public Range Cells => new Range(this.XLWorksheet.Range(1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber));

        /// <summary>
        /// The cells that hold a value (Excel also counts formatted cells), or A1 on an empty sheet.
        /// </summary>
        public Range UsedRange => new Range(this.XLWorksheet.RangeUsed() ?? this.XLWorksheet.Range(1, 1, 1, 1));

        /// <summary>
        /// Stands in for the indexed property Range[Cell1, Cell2].
        /// </summary>
        public WorksheetRange Range => new WorksheetRange(this.XLWorksheet);

        public void Select()
        {
            this.XLWorksheet.SetTabActive();
        }
    }

    public class WorksheetRange
    {
        private IXLWorksheet XLWorksheet { get; set; }

        internal WorksheetRange(IXLWorksheet worksheet)
        {
            this.XLWorksheet = worksheet;
        }

        /// <summary>
        /// The smallest range holding both ranges, as in Excel.
        /// </summary>
        public Range this[Range Cell1, Range Cell2]
        {
            get
            {
                var first = Cell1.XLRange.RangeAddress;
                var last = Cell2.XLRange.RangeAddress;
                return new Range(this.XLWorksheet.Range(
                    Math.Min(first.FirstAddress.RowNumber, last.FirstAddress.RowNumber),
                    Math.Min(first.FirstAddress.ColumnNumber, last.FirstAddress.ColumnNumber),
                    Math.Max(first.LastAddress.RowNumber, last.LastAddress.RowNumber),
                    Math.Max(first.LastAddress.ColumnNumber, last.LastAddress.ColumnNumber)));
            }
        }
    }
}
