/*
 * Maps ImageEffectMenu values to their text IDs and builds setting paths in the ImageEffect
 * category, with or without a trailing number segment, through BRIVIRIOAsidePath.CreatePath.
 */
namespace BRIVIRIO
{
	public static class ImageEffectMenuExtension
	{
		public static string ToID(this ImageEffectMenu menu)
		{
			// Remains empty for any value without a case, and that empty ID is what ToPath would
			// pass on.
			string response = string.Empty;

			switch (menu)
			{
				case ImageEffectMenu.InputSharpness: response = "Input Sharpness"; break;
				case ImageEffectMenu.InputBrightness: response = "Input Brightness"; break;
				case ImageEffectMenu.OutputBrightness: response = "Output Brightness"; break;
				case ImageEffectMenu.InputContrast: response = "Input Contrast"; break;
				case ImageEffectMenu.OutputContrast: response = "Output Contrast"; break;
				case ImageEffectMenu.InputHue: response = "Input Hue"; break;
				case ImageEffectMenu.InputSaturation: response = "Input Sarturation"; break;
				case ImageEffectMenu.InputSetupLevel: response = "Input Setup Level"; break;
				case ImageEffectMenu.OutputGamma: response = "Output Gamma"; break;
			}

			return response;
		}

		public static string ToPath(this ImageEffectMenu menu, string productID)
		{
			return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.ImageEffect.ToID(), menu.ToID());
		}
		public static string ToPath(this ImageEffectMenu menu, string productID, int number)
		{
			// The number goes in as its decimal text after the menu ID, e.g. "1" for 1.
			return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.ImageEffect.ToID(), menu.ToID(), number.ToString());
		}
	}
}
