/*
 * Holds up to 16 display groups and finds them by name, monitor ID or unit IP address. Tag changes
 * from each group's monitor collection, and every collection change except an addition, are passed
 * on through one InnerTagChanged event. The Add overloads and AddIfNeedChangedName ignore the
 * request once 16 groups exist, and otherwise wire the new group's tag handler.
 */
using LANLAREL_Series_Multi.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class MultiDisplayGroupCollection : ObservableCollection<MultiDisplayGroup>, IEnumerable<MultiDisplayGroup>
    {
        #region プロパティ
        public MultiDisplayGroup this[string groupName]
        {
            get
            {
                foreach (var item in this)
                {
                    // First exact match wins; an unknown name throws instead of returning null.
                    if (item.Name == groupName) return item;
                }
                throw new KeyNotFoundException();
            }
        }

        public bool LinkComplete
        {
            get
            {
                foreach (var group in this)
                {
                    if (!group.LinkComplete) return false;
                }
                // An empty collection counts as fully linked.
                return true;
            }
        }
        #endregion

        #region 公開 イベント
        public event EventHandler InnerTagChanged;
        #endregion

        #region コンストラクタ
        public MultiDisplayGroupCollection():base()
        {
            // Subscribed once here, so removals, replacements, moves and resets also surface as
            // InnerTagChanged.
            CollectionChanged += RaiseInnerTagChanged;
        }
        #endregion

        #region 公開 メソッド
        public MultiDisplayGroup Search(string id)
        {
            foreach (var group in this)
            {
                if (group.Contains(id))
                {
                    return group;
                }
            }
            // No group holds the ID; a group's Contains may already have thrown
            // InvalidOperationException before this point.
            throw new KeyNotFoundException();
        }

        public bool Contains(string id)
        {
            foreach (var group in this)
            {
                if (group.Contains(id)) return true;
            }
            return false;
        }

        public void Add(string name)
        {
            // 最大数
            if (16 <= Count)
            {
                // At 16 groups the call returns silently, giving the caller no sign that nothing
                // was added.
                return;
            }
            base.Add(new MultiDisplayGroup(name));

            // Re-wires every group, not only the new one; SetEventHandler unsubscribes first, so
            // no group ends up with the handler twice.
            SetEventHandler();
        }

        /// <summary>
        /// Groups added here get their tag handler wired immediately.
        /// </summary>
        public void AddIfNeedChangedName(MultiDisplayGroup group)
        {
            // 最大数
            if (16 <= Count)
            {
                return;
            }
            // Example: with "A" and "A(1)" present this returns 2 and the group is renamed "A(2)",
            // raising its NameChanged; -1 means the name is free.
            int copyNumber = GetCopyNumber(group.Name);
            if (copyNumber != -1)
            {
                group.Name = group.Name + "(" + copyNumber + ")";
            }
            base.Add(group);
            SetEventHandler(group);
        }

        /// <summary>
        /// 重複しない名前でグループを登録する方法
        /// </summary>
        public void Add()
        {
            // 最大数
            if (16 <= Count)
            {
                return;
            }
            // Count + 1 candidate names against Count existing groups leaves at least one free, so
            // the loop always adds a group.
            for (var i = 1; i <= this.Count + 1; i++)
            {
                var unUsedName = LANLAREL_Series_Multi.Properties.Resources.GroupBaseName + i;
                if (!this.Any(s => s.Name == unUsedName))
                {
                    Add(unUsedName);
                    break;
                }
            }
        }

        public bool ContainsName(string name)
        {
            foreach(var group in this)
            {
                if (group.Name == name) return true;
            }
            return false;
        }

        public bool ContainsIPAddress(string hostname)
        {
            foreach (var group in this)
            {
                if (group.UnitIDs.Any(s => s.IPAddress == hostname)) return true;
            }

            return false;
        }
        #endregion

        #region プライベート メソッド
        void SetEventHandler()
        {
            foreach (var group in this)
            {
                SetEventHandler(group);
            }
        }

        void SetEventHandler(MultiDisplayGroup group)
        {
            // Removing before adding keeps a single subscription even when a group is wired
            // repeatedly.
            RemoveEventHandler(group);
            group.Monitors.InnerTagChanged += RaiseInnerTagChanged;
        }

        void RemoveEventHandler(MultiDisplayGroup group)
        {
            group.Monitors.InnerTagChanged -= RaiseInnerTagChanged;
        }

        void RaiseInnerTagChanged(object sender, InnerTagChangedEventArgs e)
        {
            var tag = e.Tag;
            // The original sender passes through, with the tag repackaged as TagChangedEventArgs.
            InnerTagChanged?.Invoke(sender, new TagChangedEventArgs(tag));
        }

        void RaiseInnerTagChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Every other action is forwarded with the raw NotifyCollectionChangedEventArgs, so
            // subscribers receive two kinds of argument.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                return;
            InnerTagChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// 重複した名前が存在するか調べ、存在する場合コピー回数を返します。
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        int GetCopyNumber(string name)
        {
            if (!ContainsName(name))
            {
                return -1;
            }
            int copyNumber = 1;
            // Counts up from 1 until "name(n)" is unused.
            while (true)
            {
                var confirmName = name + "(" + copyNumber + ")";
                if (!ContainsName(confirmName))
                {
                    return copyNumber;
                }
                copyNumber++;
            }
        }
        #endregion

        #region IEnumerable 実装
        IEnumerator IEnumerable.GetEnumerator()
        {
            // The cast routes the non-generic enumerator to the typed one.
            return (this as IEnumerable<MultiDisplayGroup>).GetEnumerator();
        }
        #endregion
    }
}
