/*
 * Resets the bitmap menu settings of one numbered entry of a product, each through the base
 * InitializeSetting with a key that pairs the BITMAP menu with one item.
 */
namespace BRIVIRIO.LANLARELSeries
{
	public class FDX2SeriesBitmapInitializer : FDX2SeriesMenuSettingsInitializer
	{
		public FDX2SeriesBitmapInitializer(ProductModelSettingUpdaterCreator updaterCreator) : base(updaterCreator) {}

		/// <summary>
		/// Runs the five resets in a fixed order (output, background colour, position, aspect, then
		/// startup bitmap) and returns false at the first failure, leaving the later settings as
		/// they were.
		/// </summary>
		public override bool Initialize(string productID, int number)
		{
			if (!InitializeBitmapOutput(productID, number)) { return false; }
			if (!InitializeBackgroundColor(productID, number)) { return false; }
			if (!InitializeBitmapPosition(productID, number)) { return false; }
			if (!InitializeBitmapAspect(productID, number)) { return false; }
			if (!InitializeStartupBitmap(productID, number)) { return false; }
			return true;
		}

		public bool InitializeBitmapOutput(string productID, int number)
		{
			return InitializeSetting(productID, number, "BITMAP,BITMAP_OUTPUT");
		}

		public bool InitializeBackgroundColor(string productID, int number)
		{
			return InitializeSetting(productID, number, "BITMAP,BACKGROUND_COLOR");
		}

		public bool InitializeBitmapPosition(string productID, int number)
		{
			return InitializeSetting(productID, number, "BITMAP,POSITION");
		}

		public bool InitializeBitmapAspect(string productID, int number)
		{
			return InitializeSetting(productID, number, "BITMAP,ASPECT");
		}

		public bool InitializeStartupBitmap(string productID, int number)
		{
			return InitializeSetting(productID, number, "BITMAP,POWER_ON_BITMAP");
		}
	}
}
