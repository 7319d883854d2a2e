/*
 * Sends the video wall type and position with the model fixed to FDX_S16. The command builder
 * casts s[0] to VideoWallType and s[1] to VideoWallPosition and passes no output number. The key
 * and menu path are "OUTPUT_IMAGE,VIDEO_WALL_POSITION". The defaults are VideoWallType(1, 1) and
 * VideoWallPosition(1, 1), in the same order as the builder reads them.
 */
using BRIVIRIO.IO;
using System.Collections.Generic;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// FDX2Seriesの【ビデオ出力信号：ビデオウォールポジション】コマンド値更新機能です。
	/// </summary>
	internal class FDX2SeriesVideoWallPositionProductModelSettingUpdater : ProductModelSettingUpdater
	{
		/// <summary>
		/// 種別を初期化します。
		/// </summary>
		private static string InitKey
		{
			get;
			set;
		} = "OUTPUT_IMAGE,VIDEO_WALL_POSITION";

		/// <summary>
		/// コマンドパスを初期化します。
		/// </summary>
		private static List<string> InitMenuPathes
		{
			get;
			set;
		} = new List<string>()
		{
			"OUTPUT_IMAGE,VIDEO_WALL_POSITION"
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
			// The model argument is the constant FDX_S16, so the unit's own model does not change
			// the command that is built.
			return VideoWallTypeAndPositionCommand.CreateSendCommand( ProductModel.FDX_S16, ( VideoWallType )
				s[ 0 ], ( VideoWallPosition )s[ 1 ] );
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
		public FDX2SeriesVideoWallPositionProductModelSettingUpdater( Dispatcher dispatcher, ProductModelClientGroup clients )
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
