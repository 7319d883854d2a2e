/*
 * Keeps CEC outputs in a list addressed by one-based number, so number 1 is index 0. GetByNumber
 * and enumeration hand out clones, so callers cannot alter stored entries through them; Update is
 * the way to change one, replacing it in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.ExternalCommand
{
    public class CECOutputCollection : IEnumerable<CECOutput>
    {
        private List<CECOutput> CECOutputs { get; set; }
        public CECOutputCollection(IEnumerable<CECOutput> cecOutputs)
        {
            // A null source gives an empty collection; otherwise the references are copied into a
            // new list, so later changes to the source list do not reach this one.
            this.CECOutputs = cecOutputs == null ? new List<CECOutput>() : cecOutputs.ToList();
        }

        public void Update(int number, CECOutput cecOutput)
        {
            // Number must lie in 1..Count: with eight entries, 8 maps to index 7 while 9 and 0
            // throw.
            if (this.CECOutputs.Count < number) { throw new ArgumentException(); }
            if (number < 1) { throw new ArgumentException(); }
            if (cecOutput == null) { throw new ArgumentException(); }

            int index = number - 1;
            this.CECOutputs[index] = cecOutput;
        }

        public CECOutput GetByNumber(int number)
        {
            if (this.CECOutputs.Count < number) { throw new ArgumentException(); }
            if (number < 1) { throw new ArgumentException(); }

            int index = number - 1;
            return (CECOutput)this.CECOutputs[index].Clone();
        }

        public IEnumerator<CECOutput> GetEnumerator()
        {
            // ToList clones every entry before enumeration starts, so an Update made during an
            // enumeration does not show up in it.
            return this.CECOutputs.Select(s => (CECOutput)s.Clone()).ToList().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
