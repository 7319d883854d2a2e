/*
 * Accepts an MSD54 output gamma only from 0.1 to 3, in steps of 0.1.
 */
using System;

namespace BRIVIRIO.ImageEffect
{
	public class MSD54SeriesOutputGammaFactory : ProductModelOutputGammaFactory
	{
		protected override bool IsValidValue(int number, double value)
		{
			if ( value < 0.1 )
			{
				return false;
			}
			if ( 3 < value )
			{
				return false;
			}
			// A small tolerance absorbs binary rounding, so 2.2*10 counts as 22 and passes, while
			// 2.25 gives 22.5 and fails.
			if ( Math.Abs( value * 10 - Math.Round( value * 10 ) ) > 1e-9 )
			{
				return false;
			}
			return true;
		}
	}
}
