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
            var alfabetExpress = new Regex(@"/s*[a-z]");

            // Letters add their 0-based alphabet position to columnIndex one by one, so "AB" adds
            // 0 then 1 to give 1, not a base-26 value.
            for (int i = 0; i <= cellStr.Length - 1; i++)
            {
                var leftStr = cellStr.Substring(i, 1);
                if (alfabetExpress.IsMatch(leftStr))
                {
                    // アルファベットなら列数
                    var colmnIndexAdd = Alfabet.IndexOf(leftStr.ToUpper());
                    columnIndex = columnIndex + colmnIndexAdd;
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
