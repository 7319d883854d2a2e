/*
 * Turns a red, green, blue parameter string into an RGBColor. Each channel is checked by the range
 * rule of the model's subclass, in the order red, green, then blue. The first channel that fails
 * throws ArgumentException. CreateDefault returns black.
 */
using System;

namespace BRIVIRIO.ImageEffect
{

	/// <summary>
	/// 機種毎のInputContrastFactory
	/// </summary>
	public abstract class ProductModelInputContrastFactory
    {
		public object Create( int number, string parameter )
		{
			// The buffer has 128 slots, but only the first three are read.
			string[] parameters = new string[ 128 ];
			StringFormat.ConvertCommandToParameters( parameter, ref parameters );

			int red;
			// If a field is missing or not a number, the channel becomes 0 instead of failing, so
			// it passes any range that includes 0.
			int.TryParse( parameters[ 0 ], out red );
            
			int green;
			int.TryParse( parameters[ 1 ], out green );
            
			int blue;
			int.TryParse( parameters[ 2 ], out blue );

			if ( false == IsValidRed( number, red ) )
			{
				throw new ArgumentException();
			}
			if ( false == IsValidGreen( number, green ) )
			{
				throw new ArgumentException();
			}
			if ( false == IsValidBlue( number, blue ) )
			{
				throw new ArgumentException();
			}
			return new RGBColor( red, green, blue );
		}

		protected abstract bool IsValidRed( int number, int red );
        protected abstract bool IsValidGreen( int number, int green );
        protected abstract bool IsValidBlue( int number, int blue );

		public object CreateDefault( ProductModel model, int number )
        {
			return new RGBColor( 0, 0, 0 );
        }
    }
}
