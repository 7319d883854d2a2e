// Stand-in for Microsoft.Office.Interop.Excel Range and the parts of it 007 uses (Interior,
// FormatConditions, FormatCondition, Font, Borders, Border): only the members 007 calls, over
// ClosedXML ranges and styles.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        internal IXLRange XLRange { get; private set; }

        internal Range(IXLRange range)
        {
            this.XLRange = range;
        }

        /// <summary>
        /// One-based cell position from the range's top-left cell.
        /// </summary>
        public Range this[object RowIndex, object ColumnIndex] =>
            new Range(this.XLRange.Cell(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex)).AsRange());

        /// <summary>
        /// As in Excel: get gives a single cell's value (null when blank) or a one-based array for
        /// several cells; set takes an array laid out from the top-left cell, and text that reads as a
        /// number is stored as a number, as if typed.
        /// </summary>
        public object Value
        {
            get
            {
                var rowCount = this.XLRange.RowCount();
                var columnCount = this.XLRange.ColumnCount();
                if (rowCount == 1 && columnCount == 1)
                    return GetCellValue(this.XLRange.FirstCell());

                var values = (object[,])Array.CreateInstance(typeof(object), new[] { rowCount, columnCount }, new[] { 1, 1 });
                for (var i = 1; i <= rowCount; i++)
                    for (var j = 1; j <= columnCount; j++)
                        values[i, j] = GetCellValue(this.XLRange.Cell(i, j));
                return values;
            }
            set
            {
                var values = (object[,])value;
                for (var i = 0; i <= values.GetLength(0) - 1; i++)
                    for (var j = 0; j <= values.GetLength(1) - 1; j++)
                        SetCellValue(this.XLRange.Cell(i + 1, j + 1),
                                     values[i + values.GetLowerBound(0), j + values.GetLowerBound(1)]);
            }
        }

        /// <summary>
        /// Set in R1C1 notation, as Excel takes it.
        /// </summary>
        public object FormulaR1C1
        {
            set { this.XLRange.FormulaR1C1 = value.ToString(); }
        }

        public Range Columns => this;
        public Interior Interior => new Interior(this.XLRange);
        public FormatConditions FormatConditions => this.formatConditions ?? (this.formatConditions = new FormatConditions(this.XLRange));
        private FormatConditions formatConditions;
        public Borders Borders => new Borders(this.XLRange);

        /// <summary>
        /// Fits the width of the range's columns to the range's own cells.
        /// </summary>
        public void AutoFit()
        {
            var address = this.XLRange.RangeAddress;
            this.XLRange.Worksheet.Columns(address.FirstAddress.ColumnNumber, address.LastAddress.ColumnNumber)
                .AdjustToContents(address.FirstAddress.RowNumber, address.LastAddress.RowNumber);
        }

        /// <summary>
        /// Removes contents and formats.
        /// </summary>
        public void Clear()
        {
            this.XLRange.Clear();
        }

        /// <summary>
        /// Like Excel, only the top-left value is kept and merged areas it meets are undone. Done here
        /// rather than by ClosedXML's own check, which walks every conditional format of the sheet.
        /// </summary>
        public void Merge()
        {
            foreach (var merged in this.XLRange.Worksheet.MergedRanges.Where(s => s.Intersects(this.XLRange)).ToList())
                merged.Unmerge();
            var first = this.XLRange.FirstCell().Address.ToString();
            foreach (var cell in this.XLRange.CellsUsed().Where(s => s.Address.ToString() != first).ToList())
                cell.Clear(XLClearOptions.Contents);
            this.XLRange.Merge(false);
        }

        private static object GetCellValue(IXLCell cell)
        {
            return cell.IsEmpty() ? null : cell.Value;
        }

        private static void SetCellValue(IXLCell cell, object value)
        {
            var text = value as string;
            double number;
            if (text != null && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                cell.SetValue(number);
            else if (text != null)
                cell.SetValue(text);
            else
                cell.Value = value ?? string.Empty;
        }
    }

    public class Interior
    {
        private IXLRange XLRange { get; set; }

        internal Interior(IXLRange range)
        {
            this.XLRange = range;
        }

        /// <summary>
        /// Takes an OLE colour number (0x00BBGGRR), as the interop's Color property does.
        /// </summary>
        public object Color
        {
            set { this.XLRange.Style.Fill.BackgroundColor = XLColor.FromColor(System.Drawing.ColorTranslator.FromOle(Convert.ToInt32(value))); }
        }
    }

    /// <summary>
    /// The conditions added through one Range object (007 adds and reads them through the same one).
    /// </summary>
    public class FormatConditions
    {
        private IXLRange XLRange { get; set; }
        private List<FormatCondition> Conditions { get; } = new List<FormatCondition>();

        internal FormatConditions(IXLRange range)
        {
            this.XLRange = range;
        }

        /// <summary>
        /// One-based, in the order the conditions were added.
        /// </summary>
        public FormatCondition this[object Index] => this.Conditions[Convert.ToInt32(Index) - 1];

        /// <summary>
        /// A cell-value condition (equal or not equal). Formula1 is a constant: a number as it is,
        /// other text as a text constant.
        /// </summary>
        public FormatCondition Add(XlFormatConditionType Type, object Operator, object Formula1, object Formula2,
                                   object String, object TextOperator, object DateOperator, object ScopeType)
        {
            var text = Formula1.ToString();
            double number;
            var formula = double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                          ? text
                          : "\"" + text.Replace("\"", "\"\"") + "\"";
            var format = this.XLRange.AddConditionalFormat();
            var style = (XlFormatConditionOperator)Operator == XlFormatConditionOperator.xlEqual
                        ? format.WhenEquals(formula)
                        : format.WhenNotEquals(formula);
            this.Conditions.Add(new FormatCondition(style));
            return this.Conditions[this.Conditions.Count - 1];
        }
    }

    public class FormatCondition
    {
        private IXLStyle XLStyle { get; set; }

        internal FormatCondition(IXLStyle style)
        {
            this.XLStyle = style;
        }

        public Font Font => new Font(this.XLStyle.Font);
    }

    public class Font
    {
        private IXLFont XLFont { get; set; }

        internal Font(IXLFont font)
        {
            this.XLFont = font;
        }

        /// <summary>
        /// Excel palette index (1 black, 3 red); the file's indexed colours start 7 places later.
        /// </summary>
        public object ColorIndex
        {
            set { this.XLFont.FontColor = XLColor.FromIndex(Convert.ToInt32(value) + 7); }
        }
    }

    public class Borders
    {
        private IXLRange XLRange { get; set; }

        internal Borders(IXLRange range)
        {
            this.XLRange = range;
        }

        public Border this[XlBordersIndex Index] => new Border(this.XLRange, Index);
    }

    /// <summary>
    /// One line of a range. Excel keeps one line between two cells; here an inside line is set on
    /// both cells, an edge on the range's own cells.
    /// </summary>
    public class Border
    {
        private IXLRange XLRange { get; set; }
        private XlBordersIndex Index { get; set; }

        internal Border(IXLRange range, XlBordersIndex index)
        {
            this.XLRange = range;
            this.Index = index;
        }

        /// <summary>
        /// xlContinuous draws a thin line, xlLineStyleNone removes it.
        /// </summary>
        public object LineStyle
        {
            set
            {
                var style = (XlLineStyle)value == XlLineStyle.xlContinuous ? XLBorderStyleValues.Thin : XLBorderStyleValues.None;
                var range = this.XLRange;
                switch (this.Index)
                {
                    case XlBordersIndex.xlEdgeLeft:
                        range.FirstColumn().Style.Border.LeftBorder = style;
                        break;
                    case XlBordersIndex.xlEdgeTop:
                        range.FirstRow().Style.Border.TopBorder = style;
                        break;
                    case XlBordersIndex.xlEdgeRight:
                        range.LastColumn().Style.Border.RightBorder = style;
                        break;
                    case XlBordersIndex.xlEdgeBottom:
                        range.LastRow().Style.Border.BottomBorder = style;
                        break;
                    case XlBordersIndex.xlInsideVertical:
                        foreach (var column in range.Columns().Skip(1))
                            column.Style.Border.LeftBorder = style;
                        foreach (var column in range.Columns().Take(range.ColumnCount() - 1))
                            column.Style.Border.RightBorder = style;
                        break;
                    case XlBordersIndex.xlInsideHorizontal:
                        foreach (var row in range.Rows().Skip(1))
                            row.Style.Border.TopBorder = style;
                        foreach (var row in range.Rows().Take(range.RowCount() - 1))
                            row.Style.Border.BottomBorder = style;
                        break;
                    case XlBordersIndex.xlDiagonalDown:
                        range.Style.Border.DiagonalDown = style != XLBorderStyleValues.None;
                        if (style != XLBorderStyleValues.None)
                            range.Style.Border.DiagonalBorder = style;
                        break;
                    case XlBordersIndex.xlDiagonalUp:
                        range.Style.Border.DiagonalUp = style != XLBorderStyleValues.None;
                        if (style != XLBorderStyleValues.None)
                            range.Style.Border.DiagonalBorder = style;
                        break;
                }
            }
        }
    }
}
