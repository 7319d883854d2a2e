/*
 * Wraps a list of integer priorities, where list position is the channel number minus one. It
 * exposes the count, a read-only indexer and comma-joined text such as "2,1,3".
 */
using System.Collections.Generic;

namespace BRIVIRIO
{
    /// <summary>
    /// チャンネルの優先度を格納するグループクラス
    /// </summary>
    class ChannelPriorityGroup
    {
        /// <summary>
        /// チャンネル毎の優先度番号
        /// </summary>
        /// <remarks>
        /// 添え字がチャンネル番号-1に対応する。
        /// 値が優先度番号となる。
        /// </remarks>
        private List<int> Priorities { get; set; }

        public int Count
        {
            get
            {
                return Priorities.Count;
            }
        }

        /// <summary>
        /// チャンネルグループに格納する
        /// </summary>
        public ChannelPriorityGroup(List<int> priorities)
        {
            // Keeps the caller's list itself, not a copy, so later changes to that list show
            // through Count, the indexer and ToString. A null list makes those members throw
            // NullReferenceException.
            Priorities = priorities;
        }

        public int this[int index]
        {
            get
            {
                return Priorities[index];
            }
        }

        public override string ToString()
        {
            return string.Join(",", Priorities.ToArray()); 
        }
    }
}
