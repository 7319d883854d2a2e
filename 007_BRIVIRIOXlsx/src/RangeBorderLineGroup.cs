/*
 * Builds lists of bordered ranges that cut a grid into vertical strips and horizontal bands, for a
 * whole sheet, for one table, or for several tables placed side by side. The sheet and table
 * factories only read row and column counts and pass them to CreateContinuous, which does all the
 * range arithmetic. The group enumerates its list in insertion order, and AddRange appends to that
 * same list, so groups merged by CreateContinuousTables end up in the list that came from the
 * first table.
 */
using System.Collections;
using System.Collections.Generic;

namespace BRIVIRIO.Xlsx
{
    /// <summary>
    /// 範囲の境界線のグループ。
    /// </summary>
    public class RangeBorderLineGroup : IEnumerable<RangeBorderLine>
    {
        /// <summary>
        /// ボーダー線と範囲リスト。
        /// </summary>
        private List<RangeBorderLine> RangeBorderLines { get; set; }

        public RangeBorderLineGroup(List<RangeBorderLine> rangeBorderLines)
        {
            this.RangeBorderLines = rangeBorderLines;
        }

        /// <summary>
        /// 連続したシートのループを生成する。
        /// </summary>
        /// <param name="countEveryRow"></param>
        /// <param name="countEveryColumn"></param>
        /// <returns></returns>
        public static RangeBorderLineGroup CreateContinuousSheet(Sheet sheet, int countEveryRow = 1, int countEveryColumn = 1)
        {
            var rowCount = sheet.RowCount;
            var columnCount = sheet.ColumnCount;
            return CreateContinuous(rowCount, columnCount, countEveryRow, countEveryColumn);
        }

        /// <summary>
        /// 連続した複数テーブルのループを生成する。
        /// いまのところ、横並びにしか対応していない。
        /// </summary>
        /// <param name="countEveryRow"></param>
        /// <param name="countEveryColumn"></param>
        /// <returns></returns>
        public static RangeBorderLineGroup CreateContinuousTables(IEnumerable<XlsxTable> tables, int countEveryRow = 1, int countEveryColumn = 1, int rowOffset = 1, int columnOffset = 1)
        {
            // Stays null when tables is empty, so callers get null rather than an empty group.
            RangeBorderLineGroup result = null;
            int columnIndexAdd = columnOffset;
            foreach (var table in tables)
            {
                
                var addValue = CreateContinuousTable(table, countEveryRow, countEveryColumn, rowOffset, columnIndexAdd);
                if (result == null)
                {
                    result = addValue;
                }
                else
                {
                    result.AddRange(addValue);
                }

                // The extra 1 leaves one blank column between tables: two 3-column tables at
                // columnOffset 1 start at columns 1 and 5.
                columnIndexAdd += table.ColumnCount + 1;
            }

            return result;
        }

        /// <summary>
        /// 連続したテーブルのループを生成する。
        /// </summary>
        /// <param name="table"></param>
        /// <param name="countEveryRow"></param>
        /// <param name="countEveryColumn"></param>
        /// <returns></returns>
        public static RangeBorderLineGroup CreateContinuousTable(XlsxTable table, int countEveryRow = 1, int countEveryColumn = 1, int rowOffset = 1,int columnOffset = 1)
        {
            int rowCount = table.RowCount;
            int columnCount = table.ColumnCount;

            return CreateContinuous(rowCount, columnCount, countEveryRow, countEveryColumn, rowOffset,columnOffset);
        }

        public static RangeBorderLineGroup CreateContinuous(int rowCount, int columnCount, int countEveryRow = 1, int countEveryColumn = 1, int rowOffset = 1, int columnOffset = 1)
        {
            var rangeBorderLines = new List<RangeBorderLine>();
            // Makes one strip for each countEveryColumn columns, each strip rowCount tall and
            // starting at rowOffset. Integer division drops any remainder, so 5 columns with
            // countEveryColumn 2 give two strips covering columns 1 to 4 at offset 1. A count of
            // zero divides by zero.
            for (int i = 0; i <= (columnCount / countEveryColumn) - 1; i++)
            {
                var rangeValue = new RangeValueObject((i * countEveryColumn) + columnOffset, rowOffset, countEveryColumn, rowCount);
                var addBorderLie = RangeBorderLine.CreateColumnsContinuousBorder(rangeValue);
                rangeBorderLines.Add(addBorderLie);
            }

            for (int i = 0; i <= (rowCount / countEveryRow) - 1; i++)
            {
                // The +1 starts the bands one row below rowOffset: with rowCount 3 and the
                // defaults, bands start at rows 2, 3 and 4, and each spans columnCount columns
                // from columnOffset.
                var columnOffset2 = (i * countEveryRow) + rowOffset + 1;
                var rangeValue = new RangeValueObject(columnOffset, columnOffset2, columnCount, countEveryRow);
                var addBorderLie = RangeBorderLine.CreateColumnsContinuousBorder(rangeValue);
                rangeBorderLines.Add(addBorderLie);
            }
            return new RangeBorderLineGroup(rangeBorderLines);
        }

        public void AddRange(IEnumerable<RangeBorderLine> rangeBorderLines)
        {
            this.RangeBorderLines.AddRange(rangeBorderLines);
        }

        public IEnumerator<RangeBorderLine> GetEnumerator()
        {
            return this.RangeBorderLines.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.RangeBorderLines.GetEnumerator();
        }
    }
}
