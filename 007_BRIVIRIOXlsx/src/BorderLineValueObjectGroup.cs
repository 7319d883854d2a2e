/*
 * Keeps one border style for each Excel border position of a cell. The constructor fills the list
 * with every XlBordersIndex value set to no line. SetBorder replaces an entry by removing the one
 * with the same index and appending the new value, so each position stays present once and Search
 * can find it. Enumeration follows list order, so a replaced entry moves to the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;

namespace BRIVIRIO.Xlsx {
    /// <summary>
    /// セルに付与する罫線の情報を取扱うコレクション
    /// </summary>
    public class BorderLineValueObjectGroup : IEnumerable<BorderLineValueObject> {
        /// <summary>
        /// 罫線のリスト
        /// </summary>
        private List<BorderLineValueObject> BorderLines { get; set; }

        /// <summary>
        /// 初期化します。
        /// </summary>
        public BorderLineValueObjectGroup() {
            Initialize();
        }

        /// <summary>
        /// 置き換える罫線のスタイルをセットします。
        /// </summary>
        /// <param name="bordersIndex">置き換える罫線の種類</param>
        /// <param name="lineStyle">置き換える罫線のスタイル</param>
        public void SetBorder(XlBordersIndex bordersIndex, XlLineStyle lineStyle) {
            // Stays null when no entry has this index, in which case Remove removes nothing and
            // the new entry is only appended.
            BorderLineValueObject deleteTarget = null;
            foreach (BorderLineValueObject borderLineValue in BorderLines) {
                if (borderLineValue.BordersIndex == bordersIndex) {
                    deleteTarget = borderLineValue;
                    break;
                }
            }
            this.BorderLines.Remove(deleteTarget);
            this.BorderLines.Add(new BorderLineValueObject(bordersIndex, lineStyle));
        }

        /// <summary>
        /// 置き換える罫線のスタイルをセットします。
        /// </summary>
        /// <param name="borderLineValue">罫線値</param>
        public void SetBorder(BorderLineValueObject borderLineValue) {
            foreach (BorderLineValueObject item in BorderLines) {
                if (item.BordersIndex == borderLineValue.BordersIndex) {
                    // Removing while enumerating works here only because the break leaves the loop
                    // before the enumerator advances again; without the break the next iteration
                    // would throw InvalidOperationException.
                    BorderLines.Remove(item);
                    break;
                }
            }
            BorderLines.Add(borderLineValue);
        }

        /// <summary>
        /// 置き換える罫線のスタイルを実線で上書きします。
        /// </summary>
        public void SetContinuousBorder() {
            // Sets the four outer edges and the inside vertical lines; inside horizontal and
            // diagonal entries keep whatever style they already had.
            SetBorder(XlBordersIndex.xlEdgeBottom, XlLineStyle.xlContinuous);
            SetBorder(XlBordersIndex.xlEdgeLeft, XlLineStyle.xlContinuous);
            SetBorder(XlBordersIndex.xlEdgeRight, XlLineStyle.xlContinuous);
            SetBorder(XlBordersIndex.xlEdgeTop, XlLineStyle.xlContinuous);
            SetBorder(XlBordersIndex.xlInsideVertical, XlLineStyle.xlContinuous);
        }

        /// <summary>
        /// キーとなる罫線情報とマッチした罫線値を返します。
        /// </summary>
        /// <param name="bordersIndex">キー</param>
        /// <returns>一致した罫線値</returns>
        public BorderLineValueObject Search(XlBordersIndex bordersIndex) {
            foreach (BorderLineValueObject borderLineValue in BorderLines) {
                if (borderLineValue.BordersIndex == bordersIndex) return borderLineValue;
            }
            // Reached only when no entry has the index; positions created by Initialize stay
            // present because SetBorder re-adds what it removes.
            throw new KeyNotFoundException();
        }

        /// <summary>
        /// 初期化を実施します。すべての罫線を線なしで初期化します。
        /// </summary>
        private void Initialize() {
            this.BorderLines = new List<BorderLineValueObject>();
            // Enum.GetValues yields each defined border position, so every index starts with
            // exactly one entry styled xlLineStyleNone.
            foreach (XlBordersIndex value in Enum.GetValues(typeof(XlBordersIndex))) {
                this.BorderLines.Add(new BorderLineValueObject(value, XlLineStyle.xlLineStyleNone));
            }
        }

        public IEnumerator<BorderLineValueObject> GetEnumerator() {
            return ((IEnumerable<BorderLineValueObject>)BorderLines).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return ((IEnumerable)BorderLines).GetEnumerator();
        }
    }
}
