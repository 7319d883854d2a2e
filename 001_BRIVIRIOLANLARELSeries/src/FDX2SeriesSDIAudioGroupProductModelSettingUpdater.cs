using BRIVIRIO.IO;
using System.Collections.Generic;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// FDX2Seriesの【送出グループ】コマンド値更新機能です。
	/// </summary>
	internal class FDX2SeriesSDIAudioGroupProductModelSettingUpdater : ProductModelSettingUpdater
	{
		/// <summary>
		/// 種別を初期化します。
		/// </summary>
		private static string InitKey
		{
			get;
			set;
		} = "INPUT_SETTINGS,SDI_AUDIO_GROUP";

		/// <summary>
		/// コマンドパスを初期化します。
		/// </summary>
		private static List<string> InitMenuPathes
		{
			get;
			set;
		} = new List<string>()
		{
			"INPUT_SETTINGS,SDI_AUDIO_GROUP"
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
			// s[0] is unboxed as int and s[1] is cast to SDIAudioGroup, so the values must arrive
			// in this order with these types; the command takes the number, primary and secondary.
			var group = ( SDIAudioGroup )s[ 1 ];
			return SDIAudioGroupCommand.CreateSendCommand( ( int )s[ 0 ], group.PrimaryAudio, group.SecoundaryAudio );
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
			new SDIAudioGroup(1,2)
		};

		/// <summary>
		/// 更新機能を初期化します。
		/// </summary>
		/// <param name="dispatcher"></param>
		/// <param name="clients"></param>
		public FDX2SeriesSDIAudioGroupProductModelSettingUpdater( Dispatcher dispatcher, ProductModelClientGroup clients )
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
