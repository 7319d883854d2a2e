/*
 * Collects sheets and enumerates them in the order they were added. Count falls back to -1 for a
 * null list, but Sheets is assigned only in the constructor, so it always starts as an empty list.
 */
using System.Collections;
using System.Collections.Generic;

namespace BRIVIRIO.Xlsx
{
    /// <summary>
    /// .xlsxファイルのオブジェクト。
    /// </summary>
    public class XlsxFileObject : IEnumerable<XlsxSheet>
    {
        /// <summary>
        /// シートリスト。
        /// </summary>
        public List<XlsxSheet> Sheets { get; private set; }
        /// <summary>
        /// シートに対する制限キーワード。
        /// </summary>
        public object Keywords { get; set; }
        /// <summary>
        /// シートの数。
        /// </summary>
        public int Count => this.Sheets == null ? -1 : this.Sheets.Count;

        public XlsxFileObject()
        {
            this.Sheets = new List<XlsxSheet>();
        }

        public void Add(XlsxSheet sheet)
        {
            // Duplicates and null are stored as List.Add allows.
            this.Sheets.Add(sheet);
        }

        public IEnumerator<XlsxSheet> GetEnumerator()
        {
            return this.Sheets.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.Sheets.GetEnumerator();
        }
    }
}
