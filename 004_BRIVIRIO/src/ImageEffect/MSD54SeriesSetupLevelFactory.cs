/*
 * Accepts an MSD54 setup level only from -10 to 10 in exact steps of 0.5, so 2.5 passes and 2.3
 * fails.
 */
namespace BRIVIRIO.ImageEffect
{
	public class MSD54SeriesSetupLevelFactory : ProductModelSetupLevelFactoryAbstract
	{
		protected override bool IsValidValue(int number, double value)
		{
			if ( value < -10 )
			{
				return false;
			}
			if ( 10 < value )
			{
				return false;
			}
			if ( value % 0.5 != 0)
			{
				return false;
			}
			return true;
		}
	}
}
