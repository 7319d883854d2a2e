/*
 * Holds one column of a table destined for a workbook: a header text plus either a list of cells
 * or a list of raw values, depending on which constructor built it.
 */
using BRIVIRIO.Xlsx;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.Repository
{
    //Excelファイルに作成するデータテーブルの列に対応したクラス
    public class XlsxTableSetColumn
    {
        //Excelのデータテーブルの列の名前（行の値になる）
        public string HeaderText { get; private set; }
        //テーブルの値
        public List<object> Values { get; private set; }
        //Excelのセルのコレクション
        public List<XlsxSheetCell> Cells { get;private set; }

        /// <summary>
        /// Copies the cells into a new list, so later changes to the source sequence do not reach
        /// the column. A null sequence throws ArgumentNullException, and Values stays null on this
        /// path.
        /// </summary>
        public XlsxTableSetColumn(string headerText,
                                  IEnumerable<XlsxSheetCell> cells)
        {
            HeaderText = headerText;
            Cells = cells.ToList();
        }
        /// <summary>
        /// Copies the values into a new list. Cells stays null on this path.
        /// </summary>
        public XlsxTableSetColumn(string headerText,IEnumerable<object> values)
        {
            HeaderText = headerText;
            Values = values.ToList();
        }

        /// <summary>
        /// Reads and writes Values by position, so it needs a column built from values, and row
        /// must lie in 0..Values.Count-1 or the list throws ArgumentOutOfRangeException.
        /// </summary>
        public object this[int row] 
        {
            get 
            {
                return Values[row];
            }
            set 
            {
                Values[row] = value;
            }
        }
    }

}
