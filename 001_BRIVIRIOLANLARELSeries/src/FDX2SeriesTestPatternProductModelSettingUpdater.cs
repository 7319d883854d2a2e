/*
 * Sends the test pattern setting under "OUTPUT_IMAGE,TEST_PATTERN". The command builder unboxes
 * s[0] and s[1] as int and passes them to TestPatternCommand.CreateSendCommand. The single default
 * value is 0.
 */
using BRIVIRIO.IO;
using System.Collections.Generic;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// FDX2Seriesの【ビデオ出力信号：テストパターン】コマンド値更新機能です。
	/// </summary>
	internal class FDX2SeriesTestPatternProductModelSettingUpdater : ProductModelSettingUpdater
	{
		/// <summary>
		/// 種別を初期化します。
		/// </summary>
		private static string InitKey
		{
			get;
			set;
		} = "OUTPUT_IMAGE,TEST_PATTERN";

		/// <summary>
		/// コマンドパスを初期化します。
		/// </summary>
		private static List<string> InitMenuPathes
		{
			get;
			set;
		} = new List<string>()
		{
			"OUTPUT_IMAGE,TEST_PATTERN"
		};

		/// <summary>
		/// ファンクションを初期化します。
		/// </summary>
		private static System.Func<object[], string> InitFunc
		{
			// Both items must be boxed ints. A missing item throws IndexOutOfRangeException, and
			// another type throws InvalidCastException.
			get;
			set;
		} = s => TestPatternCommand.CreateSendCommand( ( int )s[ 0 ], ( int )s[ 1 ] );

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
		public FDX2SeriesTestPatternProductModelSettingUpdater( Dispatcher dispatcher, ProductModelClientGroup clients )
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
