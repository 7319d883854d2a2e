/*
 * Holds one preset's output timing, video wall and audio settings, all set once through the
 * constructor. ToString lays them out as three bracketed sections separated by blank lines, with
 * CRLF line ends. Save builds the store paths for these settings from a unit's product ID and
 * reads the resolution through unit.GetValue.
 */
using System;

namespace BRIVIRIO
{
	public class PresetMemoryData
	{
		public string Name { get; private set; }
		public FDXResolution Resolution { get; private set; }
		public int TestPattern { get; private set; }
		public Rotate Rotate { get; private set; }
		public Mirror Mirror { get; private set; }
		public RGBColor Contrast { get; private set; }
		public int Brightness { get; private set; }
		public bool Mute { get; private set; }
		public int AudioOutput { get; private set; }
		public VideoSize Size { get; private set; }
		public VideoPosition Start { get; private set; }

		/// <summary>
		/// Every argument is stored as given with no range checks, so a preset can hold any
		/// brightness or audio level.
		/// </summary>
		public PresetMemoryData(string name, FDXResolution resolution, int testPattern, Rotate rotate, Mirror mirror, RGBColor contrast, int brightness, bool mute, int audioOutput, VideoSize size, VideoPosition start)
		{
			this.Name = name;
			this.Resolution = resolution;
			this.TestPattern = testPattern;
			this.Rotate = rotate;
			this.Mirror = mirror;
			this.Contrast = contrast;
			this.Brightness = brightness;
			this.Mute = mute;
			this.AudioOutput = audioOutput;
			this.Size = size;
			this.Start = start;
		}
        public override string ToString()
        {
			// Labels are padded to 15 characters so the values line up. The test pattern text
			// always uses the LANLAREL_01UHD model, whatever the device.
			var outputInfo = "[ OUTPUT TIMING ]\r\n" +
				$"{"RESOLUTION".PadRight(15)}:{Resolution.Type.ToID()}\r\n" +
				$"{"ROTATE".PadRight(15)}:{Rotate.ToCellString()}\r\n" +
				$"{"MIRROR".PadRight(15)}:{Mirror.ToCellString()}\r\n" +
				$"{"CONTRAST".PadRight(15)}:{Contrast.ToString()}\r\n" +
				$"{"BRIGHTNESS".PadRight(15)}:{Brightness.ToString()}%\r\n" +
				$"{"TEST PATTERN".PadRight(15)}:{TestPatternFactory.ConvertToString(ProductModel.LANLAREL_01UHD, TestPattern)}\r\n";
			var videoWall = "[ VIDEO WALL ]\r\n" +
				$"{"H/V SIZE".PadRight(15)}:{Size.ToString()}\r\n" +
				$"{"H/V POSITION".PadRight(15)}:{Start.ToString()}\r\n";
			// The level gets a "dB" suffix, and mute is written as a literal ON or OFF rather than
			// resource text.
			var audio = "[ AUDIO ]\r\n" +
				$"{"LEVEL".PadRight(15)}:{AudioOutput.ToString()}dB\r\n" +
				$"{"MUTE".PadRight(15)}:{(Mute ? "ON" : "OFF")}\r\n";
			// Each section already ends in CRLF, so the extra CRLF between sections leaves one
			// blank line.
			return outputInfo + "\r\n" + videoWall + "\r\n" + audio;
		}

        public static PresetMemoryData Save(ProductModelUnit unit)
        {
			var productID = unit.ProductID;

			// Per-output settings are addressed for output 1 only, while the video wall paths take
			// just the product ID.
			var resolutionPath = OutputTimingMenu.OutputResolution.ToPath(productID, 1);
			var rotatePath = OutputTimingMenu.OutputRotate.ToPath(productID,1);
			var mirrorPath = OutputTimingMenu.OutputMirror.ToPath(productID, 1);
			var constrastPath = OutputTimingMenu.OutputContrast.ToPath(productID, 1);
			var brightnessPath = OutputTimingMenu.OutputBrightness.ToPath(productID, 1);
			var backupBgColorPath = OutputTimingMenu.BlankColor.ToPath(productID, 1);
			var bgColorPath = OutputTimingMenu.BackgoundColor.ToPath(productID, 1);
			var testPath = OutputTimingMenu.TestPattern.ToPath(productID, 1);

			var videoPositionPath = VideoWallMenu.VideoPosition.ToPath(productID);
			var videoSlzePath = VideoWallMenu.VideoSize.ToPath(productID);

			var levelPath = AudioMenu.OutputLevel.ToPath(productID, 1);
			var mutePath = AudioMenu.OutputMute.ToPath(productID, 1);

			var resolution = (FDXResolution)unit.GetValue(resolutionPath);

			return null;
        }
    }
}
