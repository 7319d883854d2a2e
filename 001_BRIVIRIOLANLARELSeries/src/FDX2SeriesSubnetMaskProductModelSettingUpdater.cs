/*
 * Sends the subnet mask of the LAN connector. The command builder reads only s[1], casts it to
 * SubnetMaskValueObject and passes it to SubnetMaskCommand.CreateSendCommand; s[0] is not read.
 * The single default value is SubnetMaskValueObject.Empty.
 */
using BRIVIRIO.IO;
using System.Collections.Generic;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// FDX2Seriesの【LANコネクター・サブネットマスク】コマンド値更新機能です。
	/// </summary>
	internal class FDX2SeriesSubnetMaskProductModelSettingUpdater : ProductModelSettingUpdater
	{
		/// <summary>
		/// 種別を初期化します。
		/// </summary>
		private static string InitKey
		{
			get;
			set;
		} = "LAN,SUBNET_MASK";

		/// <summary>
		/// コマンドパスを初期化します。
		/// </summary>
		private static List<string> InitMenuPathes
		{
			get;
			set;
		} = new List<string>()
		{
			"LAN,SUBNET_MASK"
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
			// The mask must be at index 1, so an array holding only one item throws
			// IndexOutOfRangeException here.
			return SubnetMaskCommand.CreateSendCommand( ( SubnetMaskValueObject )s[ 1 ]);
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
			SubnetMaskValueObject.Empty
		};
		


		/// <summary>
		/// 更新機能を初期化します。
		/// </summary>
		/// <param name="dispatcher"></param>
		/// <param name="clients"></param>
		public FDX2SeriesSubnetMaskProductModelSettingUpdater( Dispatcher dispatcher, ProductModelClientGroup clients )
			: base(InitKey,
					 InitMenuPathes,
					 dispatcher,
					 InitFunc, 
					 clients,
					InitDefaultValues )
		{
		}
	}
}
