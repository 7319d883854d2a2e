/*
 * Reads the video switching effect of every output of a unit. The command builder unboxes s[0] as
 * the int passed to VideoSwitchingEffectCommand.CreateGetCommand. UpdateValueAllFromUnit reads
 * outputs 1 through the model's Output() count in order and returns false at the first failed
 * read. When there are no outputs it returns true without reading anything.
 */
using BRIVIRIO.IO;
using System.Collections.Generic;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// FDX2Seriesの【ビデオ出力信号：切り替えエフェクト】コマンド値読み取り機能です。
	/// </summary>
	internal class FDX2SeriesVideoSwitchingEffectProductModelSettingQuery : ProductModelSettingQuery
	{
		/// <summary>
		/// 種別を初期化します。
		/// </summary>
		private static string InitKey
		{
			get;
			set;
		} = "OUTPUT_SETTINGS,VIDEO_SWITCHING_EFFECT";

		/// <summary>
		/// コマンドパスを初期化します。
		/// </summary>
		private static List<string> InitMenuPathes
		{
			get;
			set;
		} = new List<string>()
		{
			"OUTPUT_SETTINGS,VIDEO_SWITCHING_EFFECT"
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
			// Unlike the builders that ignore s, this one needs a boxed int at s[0].
			return VideoSwitchingEffectCommand.CreateGetCommand((int)s[0]);
		};

		/// <summary>
		/// 読み取り機能を初期化します。
		/// </summary>
		public FDX2SeriesVideoSwitchingEffectProductModelSettingQuery( ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients )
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

			// Numbering is 1-based and inclusive, so for 2 outputs the reads are 1 and then 2.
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
