/*
 * Wraps a List of XlsxSheetCell as an ICollection, forwarding each member to the list and adding
 * an indexer and AddRange. Items keep insertion order, and no duplicate or null check is made.
 * Contains and Remove compare cells with their own equality.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.Xlsx {
    /// <summary>
    /// シートのセルのコレクション
    /// </summary>
    public class XlsxSheetCellCollection : ICollection<XlsxSheetCell> {
        #region プロパティ
        private List<XlsxSheetCell> Cells { get; set; }
        public int Count {
            get {
                return ((ICollection<XlsxSheetCell>)Cells).Count;
            }
        }
        public bool IsReadOnly {
            // Always false for the wrapped List, so the collection can be changed.
            get {
                return ((ICollection<XlsxSheetCell>)Cells).IsReadOnly;
            }
        }
        #endregion
        #region コンストラクタ
        public XlsxSheetCellCollection() {
            Cells = new List<XlsxSheetCell>();
        }
        #endregion
        /// <summary>
        /// The index runs from 0 to Count - 1; outside that range the List throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public XlsxSheetCell this[int index] {
            get {
                return Cells[index];
            }
            set {
                Cells[index] = value;
            }
        }
        public void Add(XlsxSheetCell item) {
            ((ICollection<XlsxSheetCell>)Cells).Add(item);
        }
        public void AddRange(IEnumerable<XlsxSheetCell> items) {
            // Adds one item at a time in the given order; a null sequence throws, and items added
            // before a mid-way exception stay in the collection.
            foreach (XlsxSheetCell item in items) Add(item);
        }
        public void Clear() {
            ((ICollection<XlsxSheetCell>)Cells).Clear();
        }
        public bool Contains(XlsxSheetCell item) {
            return ((ICollection<XlsxSheetCell>)Cells).Contains(item);
        }
        public void CopyTo(XlsxSheetCell[] array, int arrayIndex) {
            ((ICollection<XlsxSheetCell>)Cells).CopyTo(array, arrayIndex);
        }
        public IEnumerator<XlsxSheetCell> GetEnumerator() {
            return ((IEnumerable<XlsxSheetCell>)Cells).GetEnumerator();
        }
        public bool Remove(XlsxSheetCell item) {
            // Removes only the first matching cell and returns false when none matches.
            return ((ICollection<XlsxSheetCell>)Cells).Remove(item);
        }
        IEnumerator IEnumerable.GetEnumerator() {
            return ((IEnumerable<XlsxSheetCell>)Cells).GetEnumerator();
        }
    }
}
