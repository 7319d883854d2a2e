/*
 * Maps AudioMenu values to their text IDs and builds setting paths in the Audio category. Each
 * path is built by handing BRIVIRIOAsidePath.CreatePath the product ID, the Audio category ID,
 * this menu's ID and, in the second overload, a number segment.
 */
namespace BRIVIRIO
{
	public static class AudioMenuExtension
	{
		public static string ToID(this AudioMenu menu)
		{
			// Starts empty, so an AudioMenu value with no case below returns an empty string
			// instead of throwing.
			string response = string.Empty;

			switch (menu)
			{
				case AudioMenu.OutputLevel: response = "Output Level"; break;
				case AudioMenu.OutputMute: response = "Output Mute"; break;
				case AudioMenu.AudioInputSelect: response = "Audio Input Select"; break;
				case AudioMenu.InputOffset: response = "Input Offset"; break;
				case AudioMenu.OutputLipSync: response = "Output LipSync"; break;
				case AudioMenu.SamplingFrequency: response = "Sampling Frequency"; break;
				case AudioMenu.AnalogOutput: response = "Analog Output"; break;
				case AudioMenu.MultiAudio: response = "Multi Audio"; break;
				case AudioMenu.TestTone: response = "Test Tone"; break;
				case AudioMenu.DigitalOut: response = "Digital Out"; break;
				case AudioMenu.AudioChannel: response = "Audio Channel"; break;
			}

			return response;
		}

		public static string ToPath(this AudioMenu menu, string productID)
		{
			return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.Audio.ToID(), menu.ToID());
		}
		public static string ToPath(this AudioMenu menu, string productID, int number)
		{
			// The number is appended with int.ToString, so OutputLevel with 2 passes "Output
			// Level" followed by the segment "2".
			return BRIVIRIOAsidePath.CreatePath(productID, ProductModelMenu.Audio.ToID(), menu.ToID(), number.ToString());
		}
	}
}
