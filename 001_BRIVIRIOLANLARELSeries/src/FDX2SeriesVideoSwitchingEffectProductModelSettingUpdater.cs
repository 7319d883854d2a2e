/*
 * Sends the video switching effect through VideoSwitchingEffectCommand.CreateSetCommand, which
 * takes two ints unboxed from s[0] and s[1]. The key and menu path
 * "OUTPUT_SETTINGS,VIDEO_SWITCHING_EFFECT" are the same as those of the switching effect query.
 * The single default value is 1.
 */
using BRIVIRIO.IO;
using System.Collections.Generic;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// FDX2Seriesの【ビデオ出力信号：切り替えエフェクト】コマンド値更新機能です。
	/// </summary>
	internal class FDX2SeriesVideoSwitchingEffectProductModelSettingUpdater : ProductModelSettingUpdater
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
			// Both arguments are read by position as int, so a value of another type throws
			// InvalidCastException.
			return VideoSwitchingEffectCommand.CreateSetCommand( ( int )s[ 0 ], ( int )s[ 1 ] );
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
			1
		};

		/// <summary>
		/// 更新機能を初期化します。
		/// </summary>
		/// <param name="dispatcher"></param>
		/// <param name="clients"></param>
		public FDX2SeriesVideoSwitchingEffectProductModelSettingUpdater( Dispatcher dispatcher, ProductModelClientGroup clients )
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
