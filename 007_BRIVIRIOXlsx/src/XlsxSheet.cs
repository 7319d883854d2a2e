/*
 * Gives a name to one Sheet, created in the constructor, and forwards reads of Value and
 * AggregateEquealsDefault and table placement to it. Each placing method throws ArgumentException
 * on a null table before anything reaches the Sheet, so the grid is left unchanged.
 */
using System;
using System.Drawing;

namespace BRIVIRIO.Xlsx
{
    /// <summary>
    /// シート。
    /// </summary>
    public class XlsxSheet
    {
        /// <summary>
        /// シート名。
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// シート本体。
        /// </summary>
        public Sheet Sheet { get; private set; }

        /// <summary>
        /// 現在の値。
        /// </summary>
        public object[,] Value
        {
            get
            {
                // Each read builds a new array of cell texts from the Sheet.
                return this.Sheet.Value;
            }
        }

        /// <summary>
        /// 各セルが初期値であるかの真偽値配列。
        /// </summary>
        public bool[,] AggregateEquealsDefault
        {
            get
            {
                return this.Sheet.AggregateEquealsDefault;
            }
        }

        public XlsxSheet(string name)
        {
            this.Name = name;
            Sheet = new Sheet();
        }

        /// <summary>
        /// 値をセットする。
        /// </summary>
        /// <param name="table"></param>
        /// <param name="position"></param>
        public void SetValue(XlsxTable table, Point position)
        {
            if (table == null)
            {
                throw new ArgumentException();
            }

            // Point.X becomes the row position and Point.Y the column position, the same mapping
            // Sheet uses.
            SetValue(table, position.X, position.Y);
        }

        /// <summary>
        /// 値をセットする。
        /// </summary>
        /// <param name="table"></param>
        /// <param name="rowPosition"></param>
        /// <param name="columnPosition"></param>
        public void SetValue(XlsxTable table, int rowPosition = 0, int columnPosition = 0)
        {
            if (table == null)
            {
                throw new ArgumentException();
            }

            // The Sheet grows the grid to fit the table plus its header row, then writes the table
            // at these 0-based positions.
            this.Sheet.SetValue(table, rowPosition, columnPosition);
        }

        /// <summary>
        /// 右に値をセットする。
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

            // The Sheet finds the first column past its rightmost value and adds columnOffset to
            // it.
            this.Sheet.AddRight(table, rowOffset, columnOffset);
        }
    }
}
