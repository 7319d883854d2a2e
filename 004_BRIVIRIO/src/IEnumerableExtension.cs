/*
 * Reports whether a sequence holds repeated elements, compared either by a selected key or by the
 * elements themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO
{
    public static class IEnumerableExtension
    {
        /// <summary>
        /// Any element after the first in a group counts as a repeat. [1, 2, 2] groups into {1} and
        /// {2, 2}, leaving one 2, so the result is true; an empty sequence gives false.
        /// </summary>
        public static bool HasDuplication<T1, T2>(this IEnumerable<T1> values, Func<T1, T2> keySelecter)
        {
            //キーセレクタによって格納したキーをグループ化し１より多い数の要素が含まれるグループが存在したら重複と判断する
            return values.GroupBy(keySelecter).SelectMany(s => s.Skip(1)).Any();
        }

        public static bool HasDuplication<T>(this IEnumerable<T> values)
        {
            // ToStringした値で重複を確認する
            var existDuplicationType = values.GroupBy(s => s.ToString()).SelectMany(s => s.Skip(1)).Any();

            // Groups the elements themselves using T's default equality.
            return values.GroupBy(s => s).SelectMany(s => s.Skip(1)).Any();
        }

    }
}
