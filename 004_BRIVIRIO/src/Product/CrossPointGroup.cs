/*
 * Wraps a list of ints as a read-only group that can be indexed and enumerated.
 */
using System.Collections.Generic;

namespace BRIVIRIO.Product
{
    public class CrossPointGroup : IEnumerable<int>
    {
        #region Private Properties

        private List<int> CrossPoints { get; set; }

        #endregion

        #region Construction

        public CrossPointGroup(List<int> crossPoints)
        {
            // A null list becomes an empty one. A non-null list is kept by reference, so later
            // changes the caller makes to it show through.
            this.CrossPoints = crossPoints ?? new List<int>();
        }

        #endregion

        #region Public Indexer

        /// <summary>
        /// The index must be from 0 to one less than the list's count. Any other index throws
        /// ArgumentOutOfRangeException from the list.
        /// </summary>
        public int this[int index]
        {
            get
            {
                return CrossPoints[index];
            }
        }

        #endregion

        #region Public Membber

        public IEnumerator<int> GetEnumerator()
        {
            return this.CrossPoints.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.CrossPoints.GetEnumerator();
        }

        #endregion

    }
}
