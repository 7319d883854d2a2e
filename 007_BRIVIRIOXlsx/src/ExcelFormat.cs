using System.Text.RegularExpressions;

namespace BRIVIRIO.Xlsx
{
    /// <summary>
    /// エクセル形式に変換するクラス。
    /// </summary>
    class ExcelFormat
    {
        public const string Alfabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// A1形式の表記をIndex型に変換する。
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        public static bool ConvertFromA1StyleReference(object cell, ref int rowIndex, ref int columnIndex)
        {
            // ToString is called without a null check, so a null cell throws
            // NullReferenceException.
            var cellStr = cell.ToString();
            var alfabetExpress = new Regex(@"[A-Za-z]");

            // Letters build columnIndex as a 1-based base-26 value, so "A" gives 1 and "AB" gives 28.
            for (int i = 0; i <= cellStr.Length - 1; i++)
            {
                var leftStr = cellStr.Substring(i, 1);
                if (alfabetExpress.IsMatch(leftStr))
                {
                    // アルファベットなら列数
                    var colmnIndexAdd = Alfabet.IndexOf(leftStr.ToUpper());
                    columnIndex = columnIndex * 26 + colmnIndexAdd + 1;
                }
                else
                {
                    // 数字なら行数
                    int.TryParse(cellStr.Substring(i, cellStr.Length - i), out rowIndex);
                    break;
                }

            }

            // Always true whatever the input, so callers cannot tell a bad reference from a good
            // one.
            return true;
        }
    }

}
