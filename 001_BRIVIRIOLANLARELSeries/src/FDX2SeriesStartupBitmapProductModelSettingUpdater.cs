/*
 * Sends the power-on bitmap setting under "BITMAP,POWER_ON_BITMAP". The command builder unboxes
 * two ints, s[0] and s[1], for StartupBitmapCommand.CreateSendCommand. The single default value is
 * 0.
 */
using BRIVIRIO.IO;
using System.Collections.Generic;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// FDX2Seriesの【起動バナー】コマンド値更新機能です。
	/// </summary>
	internal class FDX2SeriesStartupBitmapProductModelSettingUpdater : ProductModelSettingUpdater
	{
		/// <summary>
		/// 種別を初期化します。
		/// </summary>
		private static string InitKey
		{
			get;
			set;
		} = "BITMAP,POWER_ON_BITMAP";

		/// <summary>
		/// コマンドパスを初期化します。
		/// </summary>
		private static List<string> InitMenuPathes
		{
			get;
			set;
		} = new List<string>()
		{
			"BITMAP,POWER_ON_BITMAP"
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
			// Both items are unboxed as int, so s needs at least two boxed ints. A missing item
			// throws IndexOutOfRangeException, and another type throws InvalidCastException.
			return StartupBitmapCommand.CreateSendCommand( ( int )s[ 0 ], ( int )s[ 1 ] );
		};

		/// <summary>
		/// デフォルト値を初期化します。
		/// </summary>
		private static object[] InitDefaultValues
		{
			get;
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
		public FDX2SeriesStartupBitmapProductModelSettingUpdater( Dispatcher dispatcher, ProductModelClientGroup clients )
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
