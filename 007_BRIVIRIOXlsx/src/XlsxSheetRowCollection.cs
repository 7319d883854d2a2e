using System.Collections.Generic;

namespace BRIVIRIO.Xlsx {
    /// <summary>
    /// シートの行のコレクション
    /// </summary>
    public class XlsxSheetRowCollection {
        #region プロパティ
        private Sheet Owner { get; set; }
        private List<XlsxSheetRow> Rows { get; set; }
        public int Count {
            get {
                return Rows.Count;
            }
        }
        #endregion
        #region コンストラクタ
        public XlsxSheetRowCollection(Sheet owner) {
            Owner = owner;
            Rows = new List<XlsxSheetRow>();
        }
        #endregion
        public XlsxSheetRow this[int index] {
            get {
                return Rows[index];
            }
        }
        /// <summary>
        /// The row is added first, then the owner sheet is told of it.
        /// </summary>
        public void Add(XlsxSheetRow item) {
            Rows.Add(item);
            Owner.OnAddingRow(item);
        }
    }
}
