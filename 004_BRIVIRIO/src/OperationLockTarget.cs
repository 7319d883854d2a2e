/*
 * Wraps a list of ints for zero-based, read-only indexing and enumeration. The list passed in is
 * kept by reference, so later changes the caller makes to it show through.
 */
using System.Collections;
using System.Collections.Generic;

namespace BRIVIRIO
{
	public class OperationLockTarget : IEnumerable<int>
	{
		List<int> Targets { get; set; }
		

		public OperationLockTarget(List<int> targets)
		{
			this.Targets = targets;
		}

		public int this[int index]
		{
			get { return Targets[index]; }
			
		}

		public IEnumerator<int> GetEnumerator()
		{
			return this.Targets.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.Targets.GetEnumerator();
		}
	}
}
