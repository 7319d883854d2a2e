/*
 * Sets the video sync mode and spreads the value over four numbered entries for each number. The
 * command builder unboxes two ints for VideoSyncModeCommand.CreateSendCommand, and the default
 * value is 0. Update sends the command to the unit only in Synchronize mode and stops there if the
 * send fails; in any other mode nothing is sent. It then dispatches the value under each menu path
 * to four consecutive ids derived from the number.
 */
using BRIVIRIO.IO;
using System.Collections.Generic;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// FDX2Seriesの【ビデオ出力信号：Video Sync Mode】コマンド値更新機能です。
	/// </summary>
	internal class FDX2SeriesVideoSyncModeProductModelSettingUpdater : ProductModelSettingUpdater
	{
		/// <summary>
		/// 種別を初期化します。
		/// </summary>
		private static string InitKey
		{
			get;
			set;
		} = "OUTPUT_IMAGE,VIDEO_SYNC_MODE";

		/// <summary>
		/// コマンドパスを初期化します。
		/// </summary>
		private static List<string> InitMenuPathes
		{
			get;
			set;
		} = new List<string>()
		{
			"OUTPUT_IMAGE,VIDEO_SYNC_MODE"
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
			return VideoSyncModeCommand.CreateSendCommand( ( int )s[ 0 ], ( int )s[ 1 ] );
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
		public FDX2SeriesVideoSyncModeProductModelSettingUpdater( Dispatcher dispatcher, ProductModelClientGroup clients )
			: base( InitKey,
					 InitMenuPathes,
					 dispatcher,
					 InitFunc,
					 clients,
					 InitDefaultValues )
		{
		}
		
		public override bool Update( string productID, int number, params object[] values )
		{
			// Outside Synchronize mode no command is sent, and only the dispatch loop below runs.
			if( ApplicationMode.CurrentMode == ApplicationModeType.Synchronize )
			{
				var commandValues = this.ConvertToCommandValues( number, values );
				var commandParameters = commandValues.ToArray();
				var command = this.CreateSendCommand( commandParameters );
				var sendResults = this.Clients.SendToUnit( productID, command );

				// A failed send returns before the loop, so no value is dispatched.
				if( ( sendResults.IsSuccess == false ) )
				{
					return false;
				}
			}
			
			// Each number owns a block of four indices: number 1 gives 1 to 4, and number 3 gives
			// (3 - 1) * 4 + 1 = 9, so 9 to 12.
			var oneInOne= ( number - 1 ) * 4 + 1;

			for( var j = 0; j <= this.MenuPathes.Count - 1; j++ )
			{
				for( var i = oneInOne; i <= oneInOne + 3; i++ )
				{	
					var menuPath = this.MenuPathes[ j ];
					// The id joins productID, the menu path and the index with commas; for number
					// 1 the first id is productID followed by ",OUTPUT_IMAGE,VIDEO_SYNC_MODE,1".
					var id = string.Join( ",", productID, menuPath, i );
					// values[j] pairs with MenuPathes[j], so values needs at least one item per
					// menu path. With the single path here, values[0] is sent to all four ids.
					var data = new APIData( id, values[ j ] );
					this.Dispatcher.Dispatch( data );
				}
			}

			return true;
		}
	}
}
