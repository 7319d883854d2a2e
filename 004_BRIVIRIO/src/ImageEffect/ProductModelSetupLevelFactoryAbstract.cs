/*
 * Reads the first field of a parameter string as a double setup level. The value is returned boxed
 * when the model's subclass accepts it, and ArgumentException is thrown otherwise. CreateDefault
 * returns 0.
 */
using System;

namespace BRIVIRIO.ImageEffect
{

	/// <summary>
	/// 機種毎のSetupLevelFactoryのFactory
	/// </summary>
	public abstract class ProductModelSetupLevelFactoryAbstract
	{
		public object Create( int number, string parameter )
		{
			string[] parameters = new string[ 128 ];
			StringFormat.ConvertCommandToParameters( parameter, ref parameters );

			double value;
			// Text that cannot be parsed becomes 0, which MSD54 accepts.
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
