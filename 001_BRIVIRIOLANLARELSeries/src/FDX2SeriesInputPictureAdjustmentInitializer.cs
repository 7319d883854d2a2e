/*
 * Resets five input picture-adjustment settings of one numbered entry in a fixed order:
 * brightness, sharpness, hue, saturation, contrast. Each per-setting method passes a
 * comma-separated key to the inherited InitializeSetting. Initialize chains these calls and stops
 * at the first one that returns false, so the settings after it are left untouched.
 */
namespace BRIVIRIO.LANLARELSeries
{
	public class FDX2SeriesInputPictureAdjustmentInitializer : FDX2SeriesMenuSettingsInitializer
	{
		public FDX2SeriesInputPictureAdjustmentInitializer(
			ProductModelSettingUpdaterCreator updaterCreator)
			: base(updaterCreator) { }
		/// <summary>
		/// Returns true only when all five calls succeed; a failure returns false at once, and the
		/// settings already reset stay reset.
		/// </summary>
		public override bool Initialize(
			string productID,
			int number)
		{
			if (!InitializeInputBrightness(
				 productID,
				 number))
			{
				return false;
			}
			if (!InitializeInputSharpness(
				 productID,
				 number))
			{
				return false;
			}
			if (!InitializeInputHue(
				 productID,
				 number))
			{
				return false;
			}
			if (!InitializeInputSaturation(
				 productID,
				 number))
			{
				return false;
			}
			if (!InitializeInputContrast(
				 productID,
				 number))
			{
				return false;
			}
			return true;
		}
		public bool InitializeInputBrightness(
			string productID,
			int number)
		{
			// The key has two comma-separated parts and reaches InitializeSetting unchanged. The
			// other four methods differ only in the second part.
			return InitializeSetting(
				 productID,
				 number,
				 "PICTURE_ADJUSTMENT,INPUT_BRIGHTNESS");
		}
		public bool InitializeInputSharpness(
			string productID,
			int number)
		{
			return InitializeSetting(
				 productID,
				 number,
				 "PICTURE_ADJUSTMENT,INPUT_SHARPNESS");
		}
		public bool InitializeInputHue(
			string productID,
			int number)
		{
			return InitializeSetting(
				 productID,
				 number,
				 "PICTURE_ADJUSTMENT,INPUT_HUE");
		}
		public bool InitializeInputSaturation(
			string productID,
			int number)
		{
			return InitializeSetting(
				 productID,
				 number,
				 "PICTURE_ADJUSTMENT,INPUT_SATURATION");
		}
		public bool InitializeInputContrast(
			string productID,
			int number)
		{
			return InitializeSetting(
				 productID,
				 number,
				 "PICTURE_ADJUSTMENT,INPUT_CONTRAST");
		}
	}
}
