/*
 * Wraps a list of tally pins copied from a non-null source, throwing ArgumentException for null.
 * Enumeration yields a clone of each pin, made one at a time as the enumerator advances, so
 * callers never receive the stored pins.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.ExternalCommand
{
    public class TallyPinCollection : IEnumerable<TallyPin>
    {
        private List<TallyPin> TallyPins { get; set; }

        public TallyPinCollection(IEnumerable<TallyPin> tallyPins)
        {
            if (tallyPins == null) { throw new ArgumentException(); }

            this.TallyPins = tallyPins.ToList();
        }

        public TallyPinCollection Clone()
        {
            return null;
        }

        public IEnumerator<TallyPin> GetEnumerator()
        {
            return TallyPins.Select(s => s.Clone()).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
