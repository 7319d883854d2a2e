/*
 * Turns BitmapMenu values into text IDs and builds setting paths in the Bitmap category through
 * BRIVIRIOAsidePath.CreatePath, optionally with a number segment.
 */
namespace BRIVIRIO
{
	public static class BitmapMenuExtension
	{
		public static string ToID(this BitmapMenu menu)
		{
			// A value with no case leaves this empty, and ToPath then passes an empty ID.
			string response = string.Empty;

			switch (menu)
			{
				case BitmapMenu.BitmapOutput: response = "BitmapOutput"; break;
				case BitmapMenu.BackgroundColor: response = "BackgroundColor"; break;
				case BitmapMenu.Aspect: response = "Aspect"; break;
				case BitmapMenu.Position: response = "Position"; break;
				case BitmapMenu.ChannelAssign: response = "ChannelAssign"; break;
				case BitmapMenu.PowerOnBitmap: response = "PowerOnBitmap"; break;
			}

			return response;
		}

		public static string ToPath(this BitmapMenu menu, string productID)
		{
			return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.Bitmap.ToID(), menu.ToID());
		}
		/// <summary>
		/// Adds one segment after the menu ID, so a number of 3 becomes "3".
		/// </summary>
		public static string ToPath(this BitmapMenu menu, string productID, int number)
		{
			return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.Bitmap.ToID(), menu.ToID(), number.ToString());
		}
	}
}
