/*
 * Sends the video wall type and position together for a number. The key is
 * "OUTPUT_IMAGE,VIDEO_WALL_TYPE", while the menu path list holds both the type and the position
 * paths, in that order. The command builder reads s[0] as an int, s[1] as a VideoWallType and s[2]
 * as a VideoWallPosition. The two defaults, type (1, 1) followed by position (1, 1), follow the
 * menu path order.
 */
using BRIVIRIO.IO;
using System.Collections.Generic;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// FDX2Seriesの【ビデオ出力信号：ビデオウォールタイプ】コマンド値更新機能です。
	/// </summary>
	internal class FDX2SeriesVideoWallTypeAndPositionProductModelSettingUpdater : ProductModelSettingUpdater
	{
		/// <summary>
		/// 種別を初期化します。
		/// </summary>
		private static string InitKey
		{
			get;
			set;
		} = "OUTPUT_IMAGE,VIDEO_WALL_TYPE";

		/// <summary>
		/// コマンドパスを初期化します。
		/// </summary>
		private static List<string> InitMenuPathes
		{
			get;
			set;
		} = new List<string>()
		{
			"OUTPUT_IMAGE,VIDEO_WALL_TYPE",
			"OUTPUT_IMAGE,VIDEO_WALL_POSITION",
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
			// Here an int from s[0] is passed in place of the fixed model that the position-only
			// updater uses, so the values shift one place to the right.
			return VideoWallTypeAndPositionCommand.CreateSendCommand( ( int )s[ 0 ],( VideoWallType )s[ 1 ], ( VideoWallPosition )s[2] );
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
			new VideoWallType(1,1),
			new VideoWallPosition(1,1)
		};

		/// <summary>
		/// 更新機能を初期化します。
		/// </summary>
		/// <param name="dispatcher"></param>
		/// <param name="clients"></param>
		public FDX2SeriesVideoWallTypeAndPositionProductModelSettingUpdater( Dispatcher dispatcher, ProductModelClientGroup clients )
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
