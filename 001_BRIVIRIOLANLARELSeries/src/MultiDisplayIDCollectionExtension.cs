/*
 * Both extension methods build "ProductID:" followed by the unit IDs joined with "/", e.g. IDs "A"
 * and "B" give "ProductID:A/B".
 */
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public static class MultiDisplayIDCollectionExtension
    {
        /// <summary>
        /// ~~DFSシリーズの場合~~
        /// OneDisplayOneVideoOutputMode = trueの場合は意味がありません。
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static string ToProductIDsPartInLANLARELSeries(this IEnumerable<MultiDisplayUnitID> ids)
        {
            return $"{"ProductID"}:" + string.Join("/", ids.Select(s => s.ID));
        }

        /// <summary>
        /// ~~FDX2シリーズの場合~~
        /// OneDisplayOneVideoOutputMode = trueの場合は意味がありません。
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static string ToProductIDsPartInFDX2Series(this IEnumerable<MultiDisplayUnitID> ids)
        {
            // Same layout, but each unit ID is first converted by IDToProductIDInFDX2Series; an
            // empty sequence yields just "ProductID:".
            return $"{"ProductID"}:" + string.Join("/", ids.Select(s => s.IDToProductIDInFDX2Series()));
        }
    }
}
