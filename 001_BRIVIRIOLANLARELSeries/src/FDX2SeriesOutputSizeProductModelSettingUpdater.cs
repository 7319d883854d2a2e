/*
 * Sends the image size and position of a numbered output through VideoWallZoomAndPositionCommand.
 * The command builder casts s[0] to int, s[1] to VideoSize and s[2] to VideoPosition, so the
 * values must arrive in that order and with those types. The key and menu path
 * "OUTPUT_IMAGE,IMAGE_SIZE" are the same as in the updater that uses
 * VideoWallZoomAndPositionCommand2; only the command class differs.
 */
using BRIVIRIO.IO;
using System.Collections.Generic;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// FDX2Seriesの【ビデオ出力信号：画像サイズ】コマンド値更新機能です。
	/// </summary>
	internal class FDX2SeriesOutputSizeProductModelSettingUpdater : ProductModelSettingUpdater
	{
		/// <summary>
		/// 種別を初期化します。
		/// </summary>
		private static string InitKey
		{
			get;
			set;
		} = "OUTPUT_IMAGE,IMAGE_SIZE";

		/// <summary>
		/// コマンドパスを初期化します。
		/// </summary>
		private static List<string> InitMenuPathes
		{
			get;
			set;
		} = new List<string>()
		{
			"OUTPUT_IMAGE,IMAGE_SIZE"
		};

		/// <summary>
		/// ファンクションを初期化します。
		/// </summary>
		private static System.Func<object[], string> InitFunc
		{
			get;
			set;
		} = s => VideoWallZoomAndPositionCommand.CreateSetCommand( ( int )s[ 0 ], ( VideoSize )s[ 1 ], ( VideoPosition )s[ 2 ] );

		/// <summary>
		/// デフォルト値を初期化します。
		/// </summary>
		private static object[] InitDefaultValues
		{
			// There are two defaults, a size of 100 by 100 followed by a position of 0, 0, which
			// matches the size-then-position order the builder reads.
			get;
			set;
		} = new object[]
		{
			new VideoSize( 100, 100 ),
			new VideoPosition( 0, 0 )
		};

		/// <summary>
		/// 更新機能を初期化します。
		/// </summary>
		/// <param name="dispatcher"></param>
		/// <param name="clients"></param>
		public FDX2SeriesOutputSizeProductModelSettingUpdater( Dispatcher dispatcher, ProductModelClientGroup clients )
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
