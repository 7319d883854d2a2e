/*
 * Turns COMMenu values into text IDs and builds setting paths in the COMPort category, with an
 * optional numeric segment after the menu ID.
 */
namespace BRIVIRIO
{
	public static class COMMenuExtension
	{
		public static string ToID(this COMMenu menu)
		{
			// Any COMMenu value without a case returns the empty string.
			string response = string.Empty;

			switch (menu)
			{
				case COMMenu.Paramerters: response = "Paramerters"; break;
				case COMMenu.Function: response = "Function"; break;
				case COMMenu.Fowarding: response = "Fowarding"; break;
				case COMMenu.Foward_TX_CH: response = "Foward_TX_CH"; break;
				case COMMenu.Foward_RX_CH: response = "Foward_RX_CH"; break;
			}

			return response;
		}

		public static string ToPath(this COMMenu menu, string productID)
		{
			return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.COMPort.ToID(), menu.ToID());
		}
		public static string ToPath(this COMMenu menu, string productID, int number)
		{
			return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.COMPort.ToID(), menu.ToID(), number.ToString());
		}
	}
}
