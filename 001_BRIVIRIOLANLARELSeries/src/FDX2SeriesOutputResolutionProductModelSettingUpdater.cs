/*
 * Sends the output resolution of one numbered output. ConvertToCommandValues turns the caller's
 * number and resolution into the list [number, IsAuto, Value]. That is the order in which the
 * command builder reads them back, as int, bool and int, for
 * OutputResolutionCommand.CreateSendCommand. The single default value is built by
 * FDX2Resolution.CreateZeroAsAuto for the FDX_S16 model.
 */
using BRIVIRIO.IO;
using System.Collections.Generic;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// FDX2Seriesの【ビデオ出力信号：解像度】コマンド値更新機能です。
	/// </summary>
	internal class FDX2SeriesOutputResolutionProductModelSettingUpdater : ProductModelSettingUpdater
	{
		/// <summary>
		/// 種別を初期化します。
		/// </summary>
		private static string InitKey
		{
			get;
			set;
		} = "OUTPUT_IMAGE,RESOLUTION";

		/// <summary>
		/// コマンドパスを初期化します。
		/// </summary>
		private static List<string> InitMenuPathes
		{
			get;
			set;
		} = new List<string>()
		{
			"OUTPUT_IMAGE,RESOLUTION"
		};

		/// <summary>
		/// ファンクションを初期化します。
		/// </summary>
		private static System.Func<object[], string> InitFunc
		{
			get;
			set;
		} = s => OutputResolutionCommand.CreateSendCommand( ( int )s[ 0 ], ( bool )s[ 1 ], ( int )s[ 2 ] );

		/// <summary>
		/// デフォルト値を初期化します。
		/// </summary>
		private static object[] InitDefaultValues
		{
			get;
			set;
		} = new object[]
		{
			FDX2Resolution.CreateZeroAsAuto( ProductModel.FDX_S16, 0 )
		};

		/// <summary>
		/// 更新機能を初期化します。
		/// </summary>
		/// <param name="dispatcher"></param>
		/// <param name="clients"></param>
		public FDX2SeriesOutputResolutionProductModelSettingUpdater( Dispatcher dispatcher, ProductModelClientGroup clients )
			: base( InitKey,
					 InitMenuPathes,
					 dispatcher,
					 InitFunc,
					 clients,
					InitDefaultValues )
		{
		}

		/// <summary>
		/// 値を変換します。
		/// </summary>
		/// <param name="values"></param>
		/// <returns></returns>
		protected override List<object> ConvertToCommandValues( int number, params object[] values )
		{
			var results = new List<object>();

			results.Add( number );

			// values[0] must be an FDXResolution or castable to one; any other value throws
			// InvalidCastException, and an empty values array throws IndexOutOfRangeException.
			var fDXResolution = ( FDXResolution )values[ 0 ];
			var isAuto = fDXResolution.IsAuto;
			// The value is cast to Resolution to read Value, which is the index sent as the third
			// command value.
			var index = ( ( Resolution )fDXResolution ).Value;

			// Keep this order, because the builder reads s[1] as bool and s[2] as int. For
			// example, output 2 with IsAuto false and Value 5 gives [2, false, 5].
			results.Add( isAuto );
			results.Add( index );

			return results;
		}
	}
}
