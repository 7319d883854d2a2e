/*
 * Models the stacking order of a set of window channels. WindowPriority pairs a fixed channel with
 * a mutable priority, and WindowPriorityGroup holds a list of these and reorders their priorities
 * as a unit. The constructor validates the list once. ChangeWindowPriority, SetAllWindowPriority,
 * BringToFront and SendToBack then rewrite Priority values in place, using SearchWindowPriority
 * and SearchWindowPriorityFromPriority to find entries by channel or by priority. The reordering
 * methods expect each priority from 1 to PriorityCount (4) to be held by exactly one entry. The
 * indexer, enumeration and GetPriorities all expose the live objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BRIVIRIO
{
    /// <summary>
    /// ウィンドウチャンネルの優先度を表現するクラス
    /// </summary>
    public class WindowPriority
    {
        /// <summary>
        /// ウィンドウチャンネル
        /// </summary>
        public int Channel { get; private set; }

        /// <summary>
        /// ウィンドウ優先度（1を最前面、4を最背面）
        /// </summary>
        /// <remarks>
        /// クラスの使用者が自由に値を変更するプロパティ
        /// </remarks>
        public int Priority { get; set; }

        /// <summary>
        /// １つのウィンドウチャンネルの優先度を格納する。
        /// </summary>
        /// <param name="channel">ウィンドウチャンネル</param>
        /// <param name="priority">ウィンドウ優先度</param>
        public WindowPriority(int channel, int priority)
        {
            this.Channel = channel;
            this.Priority = priority;
        }
    }

    /// <summary>
    /// ウィンドウチャンネルの優先度をグループ化するクラス
    /// </summary>
    public class WindowPriorityGroup : IEnumerable<WindowPriority>
    {
        /// <summary>
        /// このグループが格納する個々のウィンドウチャンネルの優先度
        /// </summary>
        private List<WindowPriority> Priorities { get; set; }

        /// <summary>
        /// 何個のチャンネルを管理するか。
        /// </summary>
        private int PriorityCount { get; set; } = 4;

        /// <summary>
        /// ウィンドウチャンネルの優先度グループを作成する。
        /// </summary>
        /// <param name="priorities">格納する個々のウィンドウチャンネルの優先度を集めたリスト</param>
        public WindowPriorityGroup(IEnumerable<WindowPriority> priorities)
        {
            if (priorities == null) throw new ArgumentNullException();
            // Validation runs before anything is stored. A list rejected by ValidatePriorities
            // makes the constructor throw ArgumentException.
            if (!ValidatePriorities(priorities)) throw new ArgumentException();

            // Copies the element references into a new list, so adding or removing items in the
            // caller's collection later has no effect on the group. The WindowPriority objects are
            // shared, though, so changing their Priority from outside does. The count is not
            // compared with PriorityCount.
            this.Priorities = new List<WindowPriority>();
            this.Priorities.AddRange(priorities);
        }

        //==================================================================
        //　　　　　　　　　　　　　外部インターフェース
        //==================================================================

        /// <summary>
        /// 保持しているPriorityのうちのひとつを返す。
        /// </summary>
        /// <returns>指定したインデックスに格納しているWindowPriority</returns>
        public WindowPriority this[int index]
        {
            get
            {
                // index is a 0-based list position, not a channel number; an out-of-range index
                // throws ArgumentOutOfRangeException.
                return this.Priorities[index];
            }
        }

        /// <summary>
        /// 渡されたWindowPriorityリストが有効化確認を行う。
        /// </summary>
        /// <param name="priorities">検証対象となるWindowPriorityリスト</param>
        /// <returns>検証が問題ないならtrue、そうでなければfalse</returns>
        /// <exception cref="ArgumentNullException">検証するリストがヌル参照なら発生。</exception>
        private bool ValidatePriorities(IEnumerable<WindowPriority> priorities)
        {
            if (priorities == null) throw new ArgumentNullException();

            // A -2 priority on any entry accepts the list at once, so the channel and priority
            // duplicate checks below apply only to lists without -2.
            if (priorities.Any((s) => s.Priority == -2)) return true;
            // Otherwise a repeated channel, or a repeated priority such as two entries at 2, fails
            // validation and the constructor throws ArgumentException.
            if (priorities.HasDuplication((s) => s.Channel)) return false;
            if (priorities.HasDuplication((s) => s.Priority)) return false;

            return true;
        }

        /// <summary>
        /// 内部の列挙子を返す。
        /// </summary>
        /// <returns>内部の列挙子</returns>
        public IEnumerator<WindowPriority> GetEnumerator()
        {
            // Enumerates the live internal list in stored order, which stays fixed because no
            // method adds, removes or reorders entries after construction.
            return Priorities.GetEnumerator();
        }

        /// <summary>
        /// 内部の列挙子を返す。
        /// </summary>
        /// <returns>内部の列挙子</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return Priorities.GetEnumerator();
        }

        /// <summary>
        /// 現在の情報を文字列化する。
        /// </summary>
        /// <returns>文字列化された情報。書式は"a,b,c,d"（格納順の優先度）。</returns>
        /// <remarks>優先度だけ欲しい場合はこれを使用する。</remarks>
        public string ToValueText()
        {
            // For example, after BringToFront(3) on the default group W1:1..W4:4, the text is
            // "2,3,1,4".
            return string.Join(",", Priorities.Select((s) => s.Priority).ToArray());
        }

        /// <summary>
        /// ウィンドウの優先度を変更する。
        /// </summary>
        /// <param name="windowNumber">ウィンドウチャンネル</param>
        /// <param name="priority">ウィンドウ優先度（1を最前面、4を最背面）</param>
        public void ChangeWindowPriority(int windowNumber, int priority)
        {
            // Both entries are found before either changes. If the priority were looked up after
            // the first assignment, two entries would share that number and the lookup could
            // return the window just changed.
            WindowPriority newPriority = SearchWindowPriority(windowNumber);
            WindowPriority oldPriority = SearchWindowPriorityFromPriority(priority);

            // Swaps the two priorities. Starting from W1:1, W2:2, W3:3, W4:4,
            // ChangeWindowPriority(3, 1) finds W3 and W1, sets W3 to 1 and sets W1 to 3. If the
            // window already has that priority, both lookups return the same object and nothing
            // changes. An unknown window or priority throws KeyNotFoundException before any
            // change.
            int tempPriority = newPriority.Priority;

            newPriority.Priority = priority;
            oldPriority.Priority = tempPriority;
        }

        /// <summary>
        /// すべてのウィンドウの優先度を設定する。
        /// </summary>
        /// <param name="windowNumbers">優先度の高い順に並べたウィンドウチャンネルの配列</param>
        public void SetAllWindowPriority(params int[] windowNumbers)
        {
            // An empty call is allowed and changes nothing. Any length other than PriorityCount
            // (4) throws ArgumentException.
            if (windowNumbers.Length != 0 && windowNumbers.Length != this.PriorityCount) throw new ArgumentException();

            int tempPriority = 1;
            // Assigns 1, 2, 3, 4 in argument order, so SetAllWindowPriority(3, 1, 4, 2) gives
            // W3:1, W1:2, W4:3, W2:4. A missing channel throws KeyNotFoundException after the
            // earlier ones are already set, and a repeated channel keeps only its last priority.
            foreach (int i in windowNumbers)
            {
                this.SearchWindowPriority(i).Priority = tempPriority;
                tempPriority++;
            }
            
        }

        /// <summary>
        /// 渡されたチャンネルの表示を最前面にする。
        /// </summary>
        public void BringToFront(int windowNumber)
        {
            // Starting from W1:1, W2:2, W3:3, W4:4, BringToFront(3) moves W2 to 3 and W1 to 2,
            // then W3 to 1, giving W1:2, W2:3, W3:1, W4:4. Windows behind the moved one keep their
            // numbers.
            WindowPriority buffer = SearchWindowPriority(windowNumber);
            if (buffer.Priority == 1) return;

            for (int i = buffer.Priority - 1; i >= 1; i--)
            {
                // Lookups by priority happen while values are shifting. Going down to 1 works
                // because each changed entry moves to a number already looked up.
                this.SearchWindowPriorityFromPriority(i).Priority += 1;
            }

            // This is set after the loop, so the loop's lookups by priority never meet the moved
            // window at 1.
            buffer.Priority = 1;
        }

        /// <summary>
        /// 渡されたチャンネルの表示を最背面にする。
        /// </summary>
        public void SendToBack(int windowNumber)
        {
            // Starting from W1:1, W2:2, W3:3, W4:4, SendToBack(2) moves W3 to 2 and W4 to 3, then
            // W2 to 4, giving W1:1, W2:4, W3:2, W4:3.
            WindowPriority buffer = SearchWindowPriority(windowNumber);
            if (buffer.Priority == this.PriorityCount) return;

            // The loop runs upward, the mirror of BringToFront: each shifted entry drops to a
            // number already looked up, so each later lookup still finds one entry. A gap in the
            // priorities up to PriorityCount makes a lookup throw KeyNotFoundException after
            // earlier shifts have been applied.
            for (int i = buffer.Priority + 1; i <= this.PriorityCount; i++)
            {
                this.SearchWindowPriorityFromPriority(i).Priority -= 1;
            }

            // This is set after the loop for the same reason as in BringToFront: no lookup may see
            // the moved window at PriorityCount.
            buffer.Priority = this.PriorityCount;
        }

        /// <summary>
        /// 現在保持している情報をReadOnlyCollection化して返す。
        /// </summary>
        /// <returns>現在保持している情報をReadOnlyCollection化したもの</returns>
        public ReadOnlyCollection<WindowPriority> GetPriorities()
        {
            // Wraps the live list, not a copy, so later reorderings show through. The
            // WindowPriority items can still be changed by the caller, even though the collection
            // itself can't.
            return new ReadOnlyCollection<WindowPriority>(this.Priorities);
        }

        /// <summary>
        /// 渡されたチャンネルの優先度を内包しているならtrue、そうでなければfalse。
        /// </summary>
        /// <returns>渡されたチャンネルの優先度を内包しているならtrue、そうでなければfalse</returns>
        public bool Contains(int windowNumber)
        {
            // Matches on Channel only. SearchWindowPriority uses this check to turn a missing
            // channel into KeyNotFoundException.
            return (this.Priorities.Any((p) => p.Channel == windowNumber));
        }

        /// <summary>
        /// 渡された優先度の情報を内包しているならtrue、そうでなければfalse。
        /// </summary>
        /// <returns>渡された優先度の情報を内包しているならtrue、そうでなければfalse</returns>
        public bool ContainsPriority(int priority)
        {
            // Matches on Priority only. SearchWindowPriorityFromPriority uses this check to turn a
            // missing priority into KeyNotFoundException.
            return (this.Priorities.Any((p) => p.Priority == priority));
        }

        //==================================================================
        //　　　　　　　　　　　　　内部処理系
        //==================================================================

        /// <summary>
        /// 渡されたチャンネルのウィンドウに関する情報を返す。
        /// </summary>
        /// <returns>渡されたチャンネルのウィンドウに関する情報</returns>
        public WindowPriority SearchWindowPriority(int windowNumber)
        {
            // The check comes first, so a missing channel throws KeyNotFoundException rather than
            // the InvalidOperationException that First throws on no match. If channels repeat, the
            // earliest entry in list order is returned.
            if (!this.Contains(windowNumber)) throw new KeyNotFoundException();
            return this.Priorities.First(p => p.Channel == windowNumber);
        }

        /// <summary>
        /// 渡された優先度番号のウィンドウに関する情報を返す。
        /// </summary>
        /// <returns>渡された優先度番号のウィンドウに関する情報</returns>
        private WindowPriority SearchWindowPriorityFromPriority(int priority)
        {
            // Same pattern, keyed by priority. While BringToFront or SendToBack are shifting, two
            // entries may briefly share a number, and First then returns the earlier one in list
            // order.
            if (!this.ContainsPriority(priority)) throw new KeyNotFoundException();
            return this.Priorities.First(p => p.Priority == priority);
        }
    }
}
