/*
 * Reads the no-signal image setting of every output of a unit. The key and the menu path are both
 * "OUTPUT_SETTINGS,NO_SIGNAL_IMAGE" and go to the base query with the command builder. The builder
 * ignores its arguments and returns VideoOutputCommand.CreateGetCommand(). UpdateValueAllFromUnit
 * reads outputs 1 through the model's Output() count in order. It returns false at the first
 * failed read, and true when all reads succeed or there are no outputs.
 */
using BRIVIRIO.IO;
using System.Collections.Generic;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// FDX2Seriesの【ビデオ出力信号：無信号時画像】コマンド値読み取り機能です。
	/// </summary>
	internal class FDX2SeriesNoSignalImageProductModelSettingQuery : ProductModelSettingQuery
	{
		/// <summary>
		/// 種別を初期化します。
		/// </summary>
		private static string InitKey
		{
			get;
			set;
		} = "OUTPUT_SETTINGS,NO_SIGNAL_IMAGE";

		/// <summary>
		/// コマンドパスを初期化します。
		/// </summary>
		private static List<string> InitMenuPathes
		{
			get;
			set;
		} = new List<string>()
		{
			"OUTPUT_SETTINGS,NO_SIGNAL_IMAGE"
		};
		
		/// <summary>
		/// ファンクションを初期化します。
		/// </summary>
		private static System.Func<object[], string> InitFunc
		{
			get;
			set;
		} = s =>
		{
			// s is not read, so the same get command is built for every output number.
			return VideoOutputCommand.CreateGetCommand();
		};

		/// <summary>
		/// 読み取り機能を初期化します。
		/// </summary>
		public FDX2SeriesNoSignalImageProductModelSettingQuery( ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients )
			: base( InitKey, 
					 InitMenuPathes,
					  InitFunc,
					 productModelUnits,
					 clients )
		{
		}

		/// <summary>
		/// すべての値をユニットから取得します。
		/// </summary>
		/// <param name="productID"></param>
		/// <returns></returns>
		public override bool UpdateValueAllFromUnit( string productID )
		{
			var productModel = this.ProductModelUnits[ productID ].ProductModel;

			// The range is 1 to Output() inclusive; for 2 outputs, numbers 1 and 2 are read.
			for( var i = 1; i <= productModel.Output(); i++ )
			{
				if( !UpdateValueFromUnit( productID, i ) )
				{
					return false;
				}
			}

			return true;
		}
	}
}
