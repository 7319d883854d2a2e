using BRIVIRIO.IO;
using System.Collections.Generic;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// FDX2Seriesの【ビデオ出力信号：ディープカラー設定】コマンド値読み取り機能です。
	/// </summary>
	internal class FDX2SeriesDeepColorProductModelSettingQuery : ProductModelSettingQuery
	{
		/// <summary>
		/// 種別を初期化します。
		/// </summary>
		private static string InitKey
		{
			get;
			set;
		} = "OUTPUT_SETTINGS,DEEP_COLOR";

		/// <summary>
		/// コマンドパスを初期化します。
		/// </summary>
		private static List<string> InitMenuPathes
		{
			get;
			set;
		} = new List<string>()
		{
			"OUTPUT_SETTINGS,DEEP_COLOR"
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
			// The model is fixed to FDX_S16, and s is not read.
			return DeepColorCommand.CreateGetCommand(ProductModel.FDX_S16);
		};

		/// <summary>
		/// 読み取り機能を初期化します。
		/// </summary>
		public FDX2SeriesDeepColorProductModelSettingQuery( ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients )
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
		public override bool UpdateValueAllFromUnit(string productID)
		{
			// Only index 1 is read, so one read covers this setting for the whole unit.
			return UpdateValueFromUnit(productID,1);
		}
	}
}
