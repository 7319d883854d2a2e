using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
	public class FDX2SeriesLANController : FDX2SeriesMenuSettingsController
	{
		public FDX2SeriesLANController( IEnumerable< MultiDisplayUnitID > unitIDs
		                              , VideoWallConfiguratorObject       videoWallConfiguratorObject )
			: base( unitIDs, videoWallConfiguratorObject )
		{
		}

		/// <summary>
		/// Only the first unit ID receives the setting, and First throws when there are no unit
		/// IDs.
		/// </summary>
		public bool SetIPAddress(int address1, int address2, int address3, int address4)
		{
			var ipAddress = new IPAddressValueObject( $"{address1}.{address2}.{address3}.{address4}" );

			return UpdaterCreator.GetUpdater( "LAN,IP_ADDRESS" )
			                     .FDX2SeriesCommonSettingUpdate( UnitIDs.ToList().First(), ipAddress );
		}

		public bool SetSubnetMask(int address1, int address2, int address3, int address4)
		{
			var subnetMask = new SubnetMaskValueObject($"{address1}.{address2}.{address3}.{address4}");

			return UpdaterCreator.GetUpdater("LAN,SUBNET_MASK")
			                     .FDX2SeriesCommonSettingUpdate( UnitIDs.ToList()
			                                                            .First()
			                                                     , subnetMask );
		}

		/// <summary>
		/// eightConnection works as a flag: 1 gives true, while 0, 2 or any other value gives
		/// false.
		/// </summary>
		public bool SetControlPort(int portNumber, int eightConnection)
		{
			var controlPort = new ControlPort(portNumber, eightConnection == 1);

			return UpdaterCreator.GetUpdater("LAN,PORT_NUMBER")
			                     .FDX2SeriesCommonSettingUpdate( UnitIDs.ToList()
			                                                            .First()
			                                                   , controlPort );
		}

		/// <summary>
		/// Stops at the first failed query, so a failed IP read leaves the subnet mask and port
		/// unread.
		/// </summary>
		public bool GetStatus()
		{
			// IPアドレスを取得
			if(!GetIPAddress()) return false;

			// サブネットマスクを取得
			if(!GetSubnetMask()) return false;

			// コントロールポートを取得
			if(!GetControlPort()) return false;

			return true;
		}

		public bool GetIPAddress()
		{
			var productID = GetProductID();

			return QueryCreator.GetQuery("LAN,IP_ADDRESS")
				.UpdateValueFromUnit(productID, 1);
		}

		public bool GetSubnetMask()
		{
			var productID = GetProductID();

			return QueryCreator.GetQuery("LAN,SUBNET_MASK")
				.UpdateValueFromUnit(productID, 1);
		}

		public bool GetControlPort()
		{
			var productID = GetProductID();

			return QueryCreator.GetQuery("LAN,PORT_NUMBER")
				.UpdateValueFromUnit(productID, 1);
		}

		private string GetProductID()
		{
			return UnitIDs.ToList()
				          .First()
				          .IDToProductIDInFDX2Series();
		}
	}
}
