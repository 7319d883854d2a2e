using BRIVIRIO.IO;
using System.Collections.Generic;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// FDX2Seriesの【SDI Output 3G Dual Stream Option】コマンド値更新機能です。
	/// </summary>
	internal class FDX2SeriesSignalFormatProductModelSettingUpdater : ProductModelSettingUpdater
	{
		/// <summary>
		/// 種別を初期化します。
		/// </summary>
		private static string InitKey
		{
			get;
			set;
		} = "OUTPUT_SETTINGS,SIGNAL_FORMAT";

		/// <summary>
		/// コマンドパスを初期化します。
		/// </summary>
		private static List<string> InitMenuPathes
		{
			get;
			set;
		} = new List<string>()
		{
			"OUTPUT_SETTINGS,SIGNAL_FORMAT"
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
			// Both arguments are unboxed as int, so a boxed value of any other type makes the cast
			// throw InvalidCastException.
			return SignalFormatCommand.CreateSetCommand( ( int )s[ 0 ], ( int )s[ 1 ] );
		};

		/// <summary>
		/// デフォルト値を初期化します。
		/// </summary>
		private static object[] InitDefaultValues
		{
			get;
			// 0 is Auto, the signal format's default.
			set;
		} = new object[]
		{
			0
		};

		/// <summary>
		/// 更新機能を初期化します。
		/// </summary>
		/// <param name="dispatcher"></param>
		/// <param name="clients"></param>
		public FDX2SeriesSignalFormatProductModelSettingUpdater( Dispatcher dispatcher, ProductModelClientGroup clients )
			: base( InitKey,
					 InitMenuPathes,
					 dispatcher,
					 InitFunc,
					 clients,
					 InitDefaultValues )
		{
		}
	}
}
