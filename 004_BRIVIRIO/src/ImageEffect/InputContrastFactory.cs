/*
 * Sends an InputContrast request to the MSD54 series factory when the model is one of the four
 * MSD54S models. Create parses and validates the parameter string, and CreateDefault returns
 * black. For every other model, both methods return null instead of throwing.
 */
namespace BRIVIRIO.ImageEffect
{
	/// <summary>
	/// 機種に対応したInputContrast値を保持するクラスのFactory
	/// </summary>
	public class InputContrastFactory
    {

		public object Create( ProductModel model, int number, string parameter )
		{
			// This stays null for any model not listed in the switch, so callers must check for
			// null.
			object ret = null;
			switch ( model )
			{
				case ProductModel.MSD54S8K:
				case ProductModel.MSD54S16K:
				case ProductModel.MSD54S24K:
				case ProductModel.MSD54S32K:
					ret = new MSD54SeriesInputContrastFactory().Create( number, parameter );
					break;
			}
			return ret;
		}

		/// <summary>
		/// デフォルトの値を返す
		/// </summary>
		/// <param name="model"></param>
		/// <param name="number"></param>
		/// <returns></returns>
		public object CreateDefault( ProductModel model, int number )
        {
			object ret = null;
			switch ( model )
			{
				case ProductModel.MSD54S8K:
				case ProductModel.MSD54S16K:
				case ProductModel.MSD54S24K:
				case ProductModel.MSD54S32K:
					ret = new MSD54SeriesInputContrastFactory().CreateDefault( model, number );
					break;
			}
			return ret;
		}
	}
}
