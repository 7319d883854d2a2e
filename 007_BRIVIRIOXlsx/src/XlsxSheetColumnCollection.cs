using System.Collections.Generic;

namespace BRIVIRIO.Xlsx {
    /// <summary>
    /// シートの列のコレクション
    /// </summary>
    public class XlsxSheetColumnCollection {
        #region プロパティ
        private Sheet Owner { get; set; }
        private List<XlsxSheetColumn> Columns { get; set; }
        public int Count {
            get {
                return Columns.Count;
            }
        }
        #endregion
        #region コンストラクタ
        public XlsxSheetColumnCollection(Sheet owner) {
            Owner = owner;
            Columns = new List<XlsxSheetColumn>();
        }
        #endregion
        public XlsxSheetColumn this[int index] {
            get {
                return Columns[index];
            }
        }
        /// <summary>
        /// The column is added first, so the owner sheet pads every row up to the new column count.
        /// </summary>
        public void Add(XlsxSheetColumn item) {
            Columns.Add(item);
            Owner.OnAddingColumn(item);
        }
    }
}
