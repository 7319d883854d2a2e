/*
 * Holds a list of ranges and can lay out a grid of equal tiles. Enumeration and AddRange work on
 * the list passed to the constructor, which is stored as that same object.
 */
using System.Collections;
using System.Collections.Generic;

namespace BRIVIRIO.Xlsx
{
    /// <summary>
    /// 範囲のグループ。
    /// </summary>
    public class RangeValueObjectGroup : IEnumerable<RangeValueObject>
    {
        /// <summary>
        /// 範囲値リスト。
        /// </summary>
        private List<RangeValueObject> Ranges { get; set; }

        public RangeValueObjectGroup(List<RangeValueObject> ranges)
        {
            this.Ranges = ranges;
        }


        public static RangeValueObjectGroup Create(int startLeft, int startTop, int horizontalLength, int verticalLength, int horizontalCount, int verticalCount)
        {
            var rangeValues = new List<RangeValueObject>();
            // The outer loop walks horizontally and the inner one vertically, so tiles are listed
            // column by column: start (1,1), size 2x3 and counts 2 and 2 give tiles at (1,1),
            // (1,4), (3,1) and (3,4). Counts of zero or less give an empty group.
            for (int i = 0; i <= horizontalCount - 1; i++)
            {
                for (int j = 0; j <= verticalCount - 1; j++)
                {
                    var newStartLeft = startLeft + (horizontalLength * i);
                    var newStartTop = startTop + (verticalLength * j);
                    rangeValues.Add(new RangeValueObject(newStartLeft, newStartTop, horizontalLength, verticalLength));
                }
            }


            return new RangeValueObjectGroup(rangeValues);
        }

        public void AddRange(IEnumerable<RangeValueObject> rangeValues)
        {
            this.Ranges.AddRange(rangeValues);
        }

        public IEnumerator<RangeValueObject> GetEnumerator()
        {
            return this.Ranges.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.Ranges.GetEnumerator();
        }
    }
}
