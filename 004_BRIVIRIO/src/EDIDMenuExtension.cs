/*
 * Maps EDIDMenu values to text IDs and builds setting paths in the EDID category by passing
 * product ID, category ID, menu ID and optional number to BRIVIRIOAsidePath.CreatePath.
 */
namespace BRIVIRIO
{
	public static class EDIDMenuExtension
	{
		public static string ToID(this EDIDMenu menu)
		{
			// Unlisted values return an empty ID rather than an exception.
			string response = string.Empty;

			switch (menu)
			{
				case EDIDMenu.EDIDData: response = "EDID Data"; break;
				case EDIDMenu.PCResolution: response = "PCResolution"; break;
				case EDIDMenu.AVResolution: response = "AV Resolution"; break;
				case EDIDMenu.DeepColorInput: response = "Deep Color Input"; break;
				case EDIDMenu.AudioFormat: response = "Audio Format"; break;
				case EDIDMenu.Speaker: response = "Speaker"; break;
			}

			return response;
		}

		public static string ToPath(this EDIDMenu menu, string productID)
		{
			return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.EDID.ToID(), menu.ToID());
		}
		public static string ToPath(this EDIDMenu menu, string productID, int number)
		{
			return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.EDID.ToID(), menu.ToID(), number.ToString());
		}
	}
}
