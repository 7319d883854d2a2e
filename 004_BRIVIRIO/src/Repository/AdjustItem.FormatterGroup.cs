/*
 * Wraps a list of formatters so callers can pick one by position or loop over them all; both read
 * straight through to the list passed in, which is held by reference, not copied.
 */
using System.Collections;
using System.Collections.Generic;

namespace BRIVIRIO.Repository
{
    internal class FormatterGroup : IEnumerable<IFormatter>
    {
        public List<IFormatter> Formatters { get; private set; }
        public FormatterGroup(List<IFormatter> formatters)
        {
            Formatters = formatters;
        }
        /// <summary>
        /// An out-of-range index throws from the list's own indexer.
        /// </summary>
        public IFormatter this[int index]
        {
            get
            {
                return Formatters[index];
            }
        }

        public IEnumerator<IFormatter> GetEnumerator()
        {
            return Formatters.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Formatters.GetEnumerator();
        }
    }
}
