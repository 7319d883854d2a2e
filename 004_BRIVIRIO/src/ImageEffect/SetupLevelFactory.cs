/*
 * Picks the setup-level factory by model. The four MSD54S models parse and check a value from -10
 * to 10 in steps of 0.5, or get a default of 0. Every other model gets null from both methods.
 */
namespace BRIVIRIO.ImageEffect
{
	/// <summary>
	/// 機種に対応したSetupLevelの値を保持するクラスのFactory
	/// </summary>
	public class SetupLevelFactory
    {
		public object Create( ProductModel model, int number, string parameter )
		{
			object ret = null;
			switch ( model )
			{
				case ProductModel.MSD54S8K:
				case ProductModel.MSD54S16K:
				case ProductModel.MSD54S24K:
				case ProductModel.MSD54S32K:
					// A fresh subclass instance is made on each call. It shows no fields, so
					// nothing carries over between calls.
					ret = new MSD54SeriesSetupLevelFactory().Create( number, parameter );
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
					ret = new MSD54SeriesSetupLevelFactory().CreateDefault( model, number );
					break;
			}
			return ret;
        }
	}
}
