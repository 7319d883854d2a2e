/*
 * Sends the input timing start position. The command builder reads s[0] as an int and s[1] as a
 * VideoPosition and passes them to PositionInputCommand.CreateSetCommand. The single default value
 * is VideoPosition.Empty.
 */
using BRIVIRIO.IO;
using System.Collections.Generic;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// FDX2Seriesの【入力タイミング：開始位置】コマンド値更新機能です。
	/// </summary>
	internal class FDX2SeriesStartPositionProductModelSettingUpdater : ProductModelSettingUpdater
	{
		/// <summary>
		/// 種別を初期化します。
		/// </summary>
		private static string InitKey
		{
			get;
			set;
		} = "INPUT_TIMING,START_POSITION";

		/// <summary>
		/// コマンドパスを初期化します。
		/// </summary>
		private static List<string> InitMenuPathes
		{
			get;
			set;
		} = new List<string>()
		{
			"INPUT_TIMING,START_POSITION"
		};

		/// <summary>
		/// ファンクションを初期化します。
		/// </summary>
		private static System.Func<object[], string> InitFunc
		{
			// Order matters: the int must come before the VideoPosition, or one of the casts
			// throws InvalidCastException.
			get;
			set;
		} = s => PositionInputCommand.CreateSetCommand( ( int )s[ 0 ], ( VideoPosition )s[ 1 ] );

		/// <summary>
		/// デフォルト値を初期化します。
		/// </summary>
		private static object[] InitDefaultValues
		{
			get;
			set;
		} = new object[]
		{
			VideoPosition.Empty
		};

		/// <summary>
		/// 更新機能を初期化します。
		/// </summary>
		/// <param name="dispatcher"></param>
		/// <param name="clients"></param>
		public FDX2SeriesStartPositionProductModelSettingUpdater( Dispatcher dispatcher, ProductModelClientGroup clients )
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
