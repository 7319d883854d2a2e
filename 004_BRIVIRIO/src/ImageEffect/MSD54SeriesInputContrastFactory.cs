/*
 * Sets the InputContrast limits for the four MSD54S models. Red, green and blue are each accepted
 * only from 0 to 200 inclusive, and the channel number is never checked.
 */
namespace BRIVIRIO.ImageEffect
{
	/// <summary>
	/// MSD54S8K, MSD54S16K, MSD54S24K, MSD54S32K専用のクラス
	/// </summary>
	public class MSD54SeriesInputContrastFactory : ProductModelInputContrastFactory
	{

		protected override bool IsValidRed( int number, int value )
		{
			if ( value < 0 )
			{
				return false;
			}
			// The upper bound is inclusive, so 200 passes and 201 fails.
			if ( 200 < value )
			{
				return false;
			}
			return true;
		}

		protected override bool IsValidGreen( int number, int value )
		{
			if ( value < 0 )
			{
				return false;
			}
			if ( 200 < value )
			{
				return false;
			}
			return true;
		}

		protected override bool IsValidBlue( int number, int value )
		{
			if ( value < 0 )
			{
				return false;
			}
			if ( 200 < value )
			{
				return false;
			}
			return true;
		}
	}
}
