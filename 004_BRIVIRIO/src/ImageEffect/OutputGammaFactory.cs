/*
 * Serves two model families. For FDX models, static CreateEntity builds an OUTPUT_GAMMA store node
 * with one child per output. Each child defaults to 10 and is checked by IsValidValue.
 * ConvertToString shows the value -2 as "--". For the four MSD54S models, the instance methods
 * Create and CreateDefault pass the work to MSD54SeriesOutputGammaFactory, which handles a double
 * gamma; other models get null.
 */
using System;

namespace BRIVIRIO.ImageEffect
{
	public class OutputGammaFactory
	{
		public static StoreNode CreateEntity( ProductModel model ) 
		{
			StoreNode storeNode = null;

			switch ( model )
			{
				case ProductModel.FDX_S16U:
				case ProductModel.FDX_S16:
				case ProductModel.FDX_S32U:
				case ProductModel.FDX_S32:
				case ProductModel.FDX_S08U:
				case ProductModel.FDX_S08:
				case ProductModel.FDX_S64U:
				case ProductModel.FDX_S64:
					storeNode = new StoreNode ( "OUTPUT_GAMMA" );
					// Children are named from "1" up to model.Output(). If Output returns zero or
					// less, the node has no children.
					for ( int i = 1; i <= model.Output(); i++ )
					{
						var node = new StoreNode( i.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue() );
						storeNode.Nodes.Add( node );
					}
					break;
				default:
					// Any model outside the FDX list throws here, including the MSD54S models.
					throw new ArgumentException();
			}

			return storeNode;
		}

		

		public static string ConvertToString( ProductModel model, int value )
		{
			// -2 marks an output where setting is forbidden.
			if ( value == -2 )
			{
				return "--";
			}
			return value.ToString();
		}

		#region プライベートメソッド
		private static bool IsValidValue( object value )
		{
			if ( false == value is int )
			{
				return false;
			}
			// The range is checked only in emulate mode. In any other mode every int passes, and a
			// non-int fails in every mode.
			if ( ApplicationMode.CurrentMode == ApplicationModeType.Emulate )
			{
				var number = (int)value;

				// --設定禁止
				if ( number == -2 )
				{
					return true;
				}
				// 1～30の範囲外
				if ( !( 1 <= number && number <= 30 ) )
				{
					return false;
				}
			}
			return true;
		}

		private static int GetDefaultValue()
		{
			return 10;
		}
		#endregion

		public object Create( ProductModel model, int number, string parameter )
		{
			object ret = null;
			// For MSD54S models the result is a boxed double.
			switch ( model )
			{
				case ProductModel.MSD54S8K:
				case ProductModel.MSD54S16K:
				case ProductModel.MSD54S24K:
				case ProductModel.MSD54S32K:
					ret = new MSD54SeriesOutputGammaFactory().Create( number, parameter );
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
					ret = new MSD54SeriesOutputGammaFactory().CreateDefault( model, number );
					break;
			}
			return ret;
		}
	}
}
