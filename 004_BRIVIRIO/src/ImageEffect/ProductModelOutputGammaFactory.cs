/*
 * Reads the first field of a parameter string as a double gamma and returns it boxed. It throws
 * ArgumentException when the model's subclass rejects the value, and CreateDefault gives 0.
 */
using System;

namespace BRIVIRIO.ImageEffect
{
	public abstract class ProductModelOutputGammaFactory
	{
		public object Create( int number, string parameter )
		{
			string[] parameters = new string[ 128 ];
			StringFormat.ConvertCommandToParameters( parameter, ref parameters );

			double value;
			// If the text cannot be parsed, the value becomes 0 and is then judged by the
			// subclass.
			double.TryParse( parameters[ 0 ], out value );

			if ( false == IsValidValue( number, value ) )
			{
				throw new ArgumentException();
			}

			return value;
		}

		protected abstract bool IsValidValue( int number, double value );

		public object CreateDefault( ProductModel model, int number )
        {
			return 0d;
        }
	}
}
