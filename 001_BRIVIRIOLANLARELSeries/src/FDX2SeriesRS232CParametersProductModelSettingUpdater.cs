/*
 * Sends the RS-232C port parameters. ConvertToCommandValues drops the output number and copies the
 * values in order. As a result, the command builder finds the RS232CParameter at s[0] and passes
 * it alone to RS232CParametersCommand.CreateSendCommand. The single default value is
 * RS232CParameter.Empty.
 */
using BRIVIRIO.IO;
using System.Collections.Generic;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// FDX2Seriesの【RS-232C:通信パラメーター】コマンド値更新機能です。
	/// </summary>
	internal class FDX2SeriesRS232CParametersProductModelSettingUpdater : ProductModelSettingUpdater
	{
		/// <summary>
		/// 種別を初期化します。
		/// </summary>
		private static string InitKey
		{
			get;
			set;
		} = "COM_PORT,PARAMETERS";

		/// <summary>
		/// コマンドパスを初期化します。
		/// </summary>
		private static List<string> InitMenuPathes
		{
			get;
			set;
		} = new List<string>()
		{
			"COM_PORT,PARAMETERS"
		};

		/// <summary>
		/// ファンクションを初期化します。
		/// </summary>
		private static System.Func<object[], string> InitFunc
		{
			get;
			set;
		} = s => RS232CParametersCommand.CreateSendCommand( ( RS232CParameter )s[ 0 ] );

		/// <summary>
		/// デフォルト値を初期化します。
		/// </summary>
		private static object[] InitDefaultValues
		{
			get;
			set;
		} = new object[]
		{
			RS232CParameter.Empty
		};

		/// <summary>
		/// 更新機能を初期化します。
		/// </summary>
		/// <param name="dispatcher"></param>
		/// <param name="clients"></param>
		public FDX2SeriesRS232CParametersProductModelSettingUpdater( Dispatcher dispatcher, ProductModelClientGroup clients )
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
			// number is not added to the list, unlike the resolution updater, which puts it first;
			// the parameters command takes no output argument.
			var results = new List<object>();

			// AddRange keeps the order, so values[0] must be the RS232CParameter. Any other type
			// in that place throws InvalidCastException when the builder casts s[0].
			results.AddRange( values );

			return results;
		}
	}
}
