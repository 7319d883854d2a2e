/*
 * Builds table columns from a condition set, pulling each filled cell's current and default value
 * through two callbacks keyed by a path string. The first Create lays out count rows but fills
 * only every (paddingToNextID + 1)-th row from firstTargetRowNumber on. It gives each filled row a
 * path with a ",id+offset" suffix and leaves the other rows as empty cells. The second Create
 * makes a single cell from the bare path. GetCell picks a per-id formatter when the condition set
 * carries a FormatterGroup and writes each filled cell to the console.
 */
using BRIVIRIO.Xlsx;
using System;
using System.Collections.Generic;
using System.Windows;

namespace BRIVIRIO.Repository
{
    //実際、Excelに作成するXlsxTableSetColumnクラスを見るーンを作成するFactoryクラス
    public class XlsxTableSetColumnFactory
    {
        /// <summary>
        /// Both callbacks receive the same path for a cell and are invoked once per filled cell. A
        /// null callback throws NullReferenceException at the first filled cell.
        /// </summary>
        private Func<string, object> CallbackValue { get; set; }
        private Func<string, object> CallbackDefaultValue { get; set; }

        public XlsxTableSetColumnFactory(Func<string, object> callbackValue,
                                         Func<string, object> callbackDefaultValue)
        {
            CallbackValue = callbackValue;
            CallbackDefaultValue = callbackDefaultValue;
        }
        //列の名前、作成する条件セット、個数、オフセット、次のIDまでの余分な行、最初に値をセットする行でデータテーブル列を作る
        public XlsxTableSetColumn Create(string name,
                                         XlsxTableSetColumnConditionSet conditionSet,
                                         int count,
                                         int offset = 0,
                                         int paddingToNextID = 0,
                                         int firstTargetRowNumber = 1)
        {
            // Each of the count rows gets a cell, filled or empty, so the column length always
            // equals count, or is zero when count is zero or less.
            List<XlsxSheetCell> cells = new List<XlsxSheetCell>();
            // idCount numbers only the filled rows, starting at 1, and it drives both the path
            // suffix and the FormatterGroup index.
            int idCount = 1;
            int targetRowNumber = firstTargetRowNumber;
            // Trace: with count 5, firstTargetRowNumber 1 and paddingToNextID 1, rows 1, 3 and 5
            // are filled with ids 1, 2 and 3, and rows 2 and 4 are empty. With offset 10, the
            // paths end in ",11", ",12" and ",13".
            for (int i = 1;i <= count;i++)
            {
                XlsxSheetCell cell;
                // targetRowNumber moves only after a match. A firstTargetRowNumber below 1 or
                // above count therefore never matches, and the column is all empty cells.
                if (i == targetRowNumber)
                {
                    cell = GetCell(conditionSet,idCount,offset);
                    // A padding of 0 fills every row from the first target onward, and a padding
                    // of 2 fills every third row.
                    targetRowNumber += 1 + paddingToNextID;
                    idCount++;
                }
                else
                {
                     cell = GetEmptyCell();
                }
                cells.Add(cell);
            }

            XlsxTableSetColumn column
                = new XlsxTableSetColumn(name,cells);
            return column;
        }

        /// <summary>
        /// Makes a one-cell column from the condition set's Path with no id suffix. The Formatter
        /// is copied as is, without FormatterGroup selection, and nothing is written to the
        /// console.
        /// </summary>
        public XlsxTableSetColumn Create(string name,
                                         XlsxTableSetColumnConditionSet conditionSet)
        {
            List<XlsxSheetCell> cells = new List<XlsxSheetCell>();
            string fullPath = conditionSet.Path;
            object value = CallbackValue.Invoke(fullPath);
            object defaultValue = CallbackDefaultValue.Invoke(fullPath);

            XlsxSheetCell cell = new XlsxSheetCell();
            cell.Value = value;
            cell.DefaultValue = defaultValue;
            cell.Formatter = conditionSet.Formatter;
            cells.Add(cell);

            XlsxTableSetColumn column = new XlsxTableSetColumn(name, cells);
            return column;
        }
        #region Get
        private XlsxSheetCell GetCell(XlsxTableSetColumnConditionSet conditionSet,int id,int offset)
        {
            // For example, a Path of "P" with id 2 and offset 1 gives "P,3", which is the key both
            // callbacks receive.
            string fullPath = conditionSet.Path + "," + (id + offset);
            object value = CallbackValue.Invoke(fullPath);
            object defaultValue = CallbackDefaultValue.Invoke(fullPath);
            XlsxSheetCell cell = new XlsxSheetCell();
            cell.Value = value;
            cell.DefaultValue = defaultValue;
            // A FormatterGroup supplies one formatter per filled cell, by position. id 1 uses
            // entry 0, so the group needs at least as many entries as there are filled cells.
            if (conditionSet.Formatter is FormatterGroup)
            {
                int index = id - 1;
                Func<object,string> formatter = ((FormatterGroup)conditionSet.Formatter)[index].Format;
                cell.Formatter = formatter;
            }
            else
            {
                cell.Formatter = conditionSet.Formatter;
            }
            #region
            // Every filled cell writes its path, its value and, when present, its default value
            // and formatter to the console.
            WriteToConsole(conditionSet, fullPath, value, defaultValue);
            #endregion
            return cell;
        }
        private XlsxSheetCell GetEmptyCell()
        {
            // An empty cell has a null Value, and its DefaultValue and Formatter are left unset.
            return new XlsxSheetCell() { Value = null };
        }
        private void WriteToConsole(XlsxTableSetColumnConditionSet conditionSet,string fullPath,object value,object defaultValue)
        {
            Console.WriteLine("セルのパス:" + fullPath);
            // A null value prints the label with nothing after it, because concatenating a null
            // string adds nothing.
            Console.WriteLine("セルの値:" + (value != null ? value.ToString() : null));
            if (defaultValue != null)
            {
                Console.WriteLine("セルのデフォルト値:" + (defaultValue != null ? defaultValue.ToString() : null));
            }
            if (conditionSet.Formatter != null)
            {
                Console.WriteLine("セルの条件式:" + conditionSet.Formatter?.ToString());
            }
        }
        #endregion
    }
}
