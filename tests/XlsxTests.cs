/*
 * Tests for the settings workbook layer. Columns built with XlsxTableSet become tables that
 * AddRight places side by side on an XlsxSheet grid, and RangeBorderLineGroup cuts those tables
 * into bordered bands. The Workbook built here is written by XlsxWriter, read back by XlsxReader
 * and opened with ClosedXML to check fills, borders, merges and conditional formats. Write returns
 * the name without an extension; the file on disk is that name plus .xlsx, which each writing test
 * deletes at its end.
 */
using System;
using System.IO;
using System.Linq;
using BRIVIRIO.Xlsx;
using ClosedXML.Excel;
using Microsoft.Office.Interop.Excel;
using Xunit;

namespace BRIVIRIO.Tests
{
    /// <summary>
    /// Settings workbooks (007): how sheets and border bands are laid out before writing, and the
    /// workbook that XlsxWriter writes and XlsxReader reads back.
    /// </summary>
    public class XlsxTests
    {
        /// <summary>
        /// Shows 0 as OFF and any other value as ON; the unboxing cast expects an int.
        /// </summary>
        private static readonly Func<object, string> OnOff = v => (int)v == 0 ? "OFF" : "ON";

        /// <summary>
        /// The Formatter decides the text a cell shows, and the writer compares that text against
        /// the DefaultValue to colour the cell.
        /// </summary>
        private static XlsxSheetCell Cell(object value, object defaultValue = null, Func<object, string> formatter = null)
        {
            return new XlsxSheetCell { Value = value, DefaultValue = defaultValue, Formatter = formatter };
        }

        /// <summary>
        /// Columns keep the order given, each with its header above its cells, so two columns of
        /// two cells give a table of three rows and two columns.
        /// </summary>
        private static XlsxTable Table(params (string Header, XlsxSheetCell[] Cells)[] columns)
        {
            var set = new XlsxTableSet();
            foreach (var column in columns)
                set.Register(column.Header, column.Cells);
            return set.ToXlsxSheet();
        }

        /// <summary>
        /// Indexed [row, column] and built from each cell's ToString, so formatted text such as ON
        /// or OFF is compared, and a null cell or a gap yields an empty string.
        /// </summary>
        private static string[,] Texts(XlsxSheet sheet)
        {
            var values = sheet.Value;
            var texts = new string[values.GetLength(0), values.GetLength(1)];
            for (var i = 0; i < values.GetLength(0); i++)
                for (var j = 0; j < values.GetLength(1); j++)
                    texts[i, j] = values[i, j].ToString();
            return texts;
        }

        /// <summary>
        /// Two sheets as 004 builds them: a slot column merged in groups of two rows, an ON/OFF
        /// column with defaults, a second table right of a blank column, and a plain second sheet.
        /// </summary>
        private static XlsxFileObject Workbook()
        {
            // Each mode cell has a default of 0, shown as OFF; only the second cell differs from
            // it.
            var output = Table(("SLOT", new[] { Cell("Slot1"), Cell(""), Cell("Slot2"), Cell("") }),
                               ("MODE", new[] { Cell(0, 0, OnOff), Cell(1, 0, OnOff), Cell(0, 0, OnOff), Cell(0, 0, OnOff) }));
            // The last cell has no default and gets no colouring rule; "--" keeps a default of 5
            // and is kept black by an Equal rule.
            var level = Table(("LEVEL", new[] { Cell(5, 5), Cell(7, 5), Cell("--", 5), Cell(3) }));
            var first = new XlsxSheet("OUTPUT SETTINGS");
            // As in the first test, the level table lands in column D, after a blank column C.
            first.AddRight(output, 0, 1);
            first.AddRight(level, 0, 1);
            // These options give the merged slot ranges A2:A3 and A4:A5 and the two-row border
            // bands checked in the ClosedXML test.
            first.Sheet.SetOptions(new XlsxSheetOptions(RangeValueObjectGroup.Create(1, 2, 1, 2, 1, 2),
                                                        RangeBorderLineGroup.CreateContinuousTables(new[] { output, level }, 2, 1)));
            var second = new XlsxSheet("INPUT");
            // The space and the comma in the names must come back unchanged from the round trip.
            second.SetValue(Table(("IN", new[] { Cell(1), Cell(2) }), ("NAME", new[] { Cell("A B"), Cell("x,y") })), 0, 0);
            var fileObject = new XlsxFileObject();
            fileObject.Add(first);
            fileObject.Add(second);
            return fileObject;
        }

        private static string Write(XlsxFileObject fileObject)
        {
            // No extension is added here; the writer writes the file as this name plus .xlsx.
            var fileName = Path.Combine(Path.GetTempPath(), "xlsxtests-" + Guid.NewGuid().ToString("N"));
            new XlsxWriter().Write(fileName, fileObject);
            return fileName;
        }

        [Fact]
        public void SheetPlacesTablesRightOfEachOtherUnderTheirHeadersAndShowsFormattedValues()
        {
            var modes = new[] { Cell(0, 0, OnOff), Cell(1, 0, OnOff) };
            var sheet = new XlsxSheet("S");
            sheet.AddRight(Table(("OUT", new[] { Cell(1), Cell(2) }), ("MODE", modes)), 0, 1);
            sheet.AddRight(Table(("LEVEL", new[] { Cell(5), Cell(null) })), 0, 1);

            // Row 0 holds the headers, the MODE column shows formatted text, column 2 is the blank
            // gap, and the null LEVEL cell shows as empty.
            Assert.Equal(new[,] { { "OUT", "MODE", "", "LEVEL" }, { "1", "OFF", "", "5" }, { "2", "ON", "", "" } }, Texts(sheet));
            // The table's cells are placed, not copied.
            modes[1].Value = 0;
            // The sheet now shows OFF, so it holds the same cell objects and reads their values
            // when asked.
            Assert.Equal("OFF", Texts(sheet)[2, 1]);
        }

        [Fact]
        public void BorderBandsCoverEachColumnWithHeaderThenEachRowGroupAndDrawOnlyOuterAndVerticalLines()
        {
            var wide = Table(("A", new[] { Cell(1), Cell(2), Cell(3), Cell(4) }), ("B", new[] { Cell(1), Cell(2), Cell(3), Cell(4) }));
            var narrow = Table(("C", new[] { Cell(1), Cell(2), Cell(3), Cell(4) }));

            // Both tables have four data rows, so with groups of two rows the wide table (columns
            // 1-2) gives two column bands over rows 1-4, then rows 2-3 and 4-5; the narrow one
            // repeats this in column 4.
            var bands = RangeBorderLineGroup.CreateContinuousTables(new[] { wide, narrow }, 2, 1).ToList();

            // Left, top, right, bottom: columns from the header down, then two-row groups under it;
            // the second table starts after one blank column.
            Assert.Equal(new[] { "1,1,1,4", "2,1,2,4", "1,2,2,3", "1,4,2,5", "4,1,4,4", "4,2,4,3", "4,4,4,5" },
                         bands.Select(b => $"{b.Range.StartLeft},{b.Range.StartTop},{b.Range.LastRight},{b.Range.LastBottom}"));
            var drawn = new[] { XlBordersIndex.xlEdgeLeft, XlBordersIndex.xlEdgeTop, XlBordersIndex.xlEdgeRight,
                                XlBordersIndex.xlEdgeBottom, XlBordersIndex.xlInsideVertical };
            foreach (var band in bands)
            {
                // Every band sets a style for each XlBordersIndex value, not only the drawn ones,
                // so lines such as inside horizontals are written as none.
                Assert.Equal(Enum.GetValues(typeof(XlBordersIndex)).Length, band.BorderStyles.Count());
                Assert.All(band.BorderStyles, s => Assert.Equal(drawn.Contains(s.BordersIndex) ? XlLineStyle.xlContinuous : XlLineStyle.xlLineStyleNone,
                                                                s.LineStyle));
            }
        }

        [Fact]
        public void WorkbookWrittenByXlsxWriterReadsBackWithSameSheetNamesValuesAndFileName()
        {
            var fileObject = Workbook();
            var fileName = Write(fileObject);

            var read = new XlsxReader().Read(fileName);

            // The read file's Keywords carries the name the file was written under, without its
            // extension.
            Assert.Equal(fileName, read.Keywords);
            for (var i = 0; i <= 1; i++)
            {
                Assert.Equal(fileObject.Sheets[i].Name, read.Sheets[i].Name);
                // Values are compared as text, so the formatted ON and OFF must survive writing
                // and reading.
                Assert.Equal(Texts(fileObject.Sheets[i]), Texts(read.Sheets[i]));
            }
            File.Delete(fileName + ".xlsx");
        }

        [Fact]
        public void WorkbookWrittenByXlsxWriterHasHeaderFillRowGroupBordersMergesAndDefaultColouring()
        {
            var fileName = Write(Workbook());

            using (var workbook = new XLWorkbook(fileName + ".xlsx"))
            {
                var sheet = workbook.Worksheet("OUTPUT SETTINGS");
                // A1 and D1 are header cells, C1 is the blank gap and A2 is a data cell, so only
                // the first two get the fill.
                Assert.Equal(XLColor.LightGreen, sheet.Cell("A1").Style.Fill.BackgroundColor);
                Assert.Equal(XLColor.LightGreen, sheet.Cell("D1").Style.Fill.BackgroundColor);
                Assert.NotEqual(XLColor.LightGreen, sheet.Cell("C1").Style.Fill.BackgroundColor);
                Assert.NotEqual(XLColor.LightGreen, sheet.Cell("A2").Style.Fill.BackgroundColor);

                // Rows 2-3 form one bordered group: lines around it and between columns, none inside.
                var top = sheet.Cell("B2").Style.Border;
                var bottom = sheet.Cell("B3").Style.Border;
                // In order: B2's top, B2's bottom, B3's top, B3's bottom and B2's left edge.
                Assert.Equal(new[] { XLBorderStyleValues.Thin, XLBorderStyleValues.None, XLBorderStyleValues.None, XLBorderStyleValues.Thin, XLBorderStyleValues.Thin },
                             new[] { top.TopBorder, top.BottomBorder, bottom.TopBorder, bottom.BottomBorder, top.LeftBorder });
                Assert.Equal(new[] { "A2:A3", "A4:A5" }, sheet.MergedRanges.Select(m => m.RangeAddress.ToString()));

                // A value differing from its default is red (palette 3), "--" stays black (palette 1).
                var rules = sheet.ConditionalFormats.Where(f => f.Range.RangeAddress.ToString() == "B2:B2").ToList();
                // The rules for B2 come in this order: Equal to "--" first, then NotEqual to the
                // formatted default "OFF".
                Assert.Equal(new[] { "\"--\"", "\"OFF\"" }, rules.Select(f => f.Values[1].Value));
                Assert.Equal(new[] { "Equal", "NotEqual" }, rules.Select(f => f.Operator.ToString()));
                // In the indexed Excel palette 8 is black and 10 is red.
                Assert.Equal(new[] { 8, 10 }, rules.Select(f => f.Style.Font.FontColor.Indexed));
                // D3 holds 7 with a default of 5, so its NotEqual rule compares against the text
                // "5".
                Assert.Equal("5", sheet.ConditionalFormats.Single(f => f.Range.RangeAddress.ToString() == "D3:D3" && f.Operator == XLCFOperator.NotEqual).Values[1].Value);
                // D5 holds the level cell that has no default.
                Assert.DoesNotContain(sheet.ConditionalFormats, f => f.Range.RangeAddress.ToString() == "D5:D5");
            }
            File.Delete(fileName + ".xlsx");
        }
    }
}
