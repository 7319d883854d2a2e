/*
 * Describes the fixed video timings of ResolutionType. ToID gives each timing its display label,
 * and GetHorizontal and GetVertical give its pixel width and height. GetAspect feeds that width
 * and height through the private EuclideanAlgorithm before building a DisplayRatio. The three
 * lookups are separate switches over the same enum, so a new ResolutionType value needs a case in
 * each. Auto has no size: both dimension lookups throw InvalidOperationException for it, and so
 * GetAspect does too. ToID throws for an unlisted value, while the dimension lookups return -1.
 */
namespace BRIVIRIO
{
	public static class ResolutionTypeExtension
	{
		/// <summary>
		/// PC timings carry mode name, rate and size, e.g. XGA_60 gives "XGA@60(1024x768)".
		/// </summary>
		public static string ToID(this ResolutionType target)
		{
			switch (target)
			{
				// Invalid has a label, "--", so it can be displayed even though it has no
				// dimensions.
				case ResolutionType.Invalid: return "--";
				case ResolutionType.Auto: return "Auto";
				case ResolutionType.VGA_60: return "VGA@60(640x480)";
				case ResolutionType.XGA_60: return "XGA@60(1024x768)";
				case ResolutionType.SVGA_60: return "SVGA@60(800x600)";
				case ResolutionType.WXGA_60_1280_768: return "WXGA@60(1280x768)";
				case ResolutionType.WXGA_60_1280_800: return "WXGA@60(1280x800)";
				case ResolutionType.Quad_VGA_60: return "Quad-VGA@60(1280x960)";
				case ResolutionType.SXGA_60: return "SXGA@60(1280x1024)";
				case ResolutionType.WXGA_60_1360_768: return "WXGA@60(1360x768)";
				case ResolutionType.WXGA_60_1366_768: return "WXGA@60(1366x768)";
				case ResolutionType.SXGA_PLUS_60: return "SXGA+@60(1400x1050)";
				case ResolutionType.WXGA_PLUS_60: return "WXGA+@60(1440x900)";
				case ResolutionType.WXGA_PLUS_PLUS_60: return "WXGA++@60(1600x900)";
				case ResolutionType.UXGA_60: return "UXGA@60(1600x1200)";
				case ResolutionType.WSXGA_PLUS_60: return "WSXGA+@60(1680x1050)";
				case ResolutionType.VESAHD_60: return "VESAHD@60(1920x1080)";
				case ResolutionType.WUXGA_60: return "WUXGA@60(1920x1200)";
				case ResolutionType.QWXGA_60: return "QWXGA@60(2048x1152)";
				case ResolutionType.WQHD_60: return "WQHD@60(2560x1440)";
				case ResolutionType.WQXGA_60: return "WQXGA@60(2560x1600)";
				case ResolutionType.HD480p_59: return "480p@59(720x480)";
				case ResolutionType.HD576p_50: return "576p@50(720x576)";
				// The 720p, 1080i and 1080p labels give scan type and rate but no pixel size in
				// parentheses.
				case ResolutionType.HD720p_50: return "720p@50";
				case ResolutionType.HD720p_59: return "720p@59";
				// The 59.94 variants use a space instead of "@", which keeps them distinct from
				// the @59 entries.
				case ResolutionType.HD720p_59_94: return "720p 59.94Hz";
				case ResolutionType.HD720p_60: return "720p@60Hz";
				case ResolutionType.HD1080i_50: return "1080i@50Hz";
				case ResolutionType.HD1080i_59: return "1080i@59Hz";
				case ResolutionType.HD1080i_59_94: return "1080i 59.94Hz";
				case ResolutionType.HD1080i_60: return "1080i@60Hz";
				case ResolutionType.HD1080p_50: return "1080p@50Hz";
				case ResolutionType.HD1080p_59: return "1080p@59Hz";
				case ResolutionType.HD1080p_59_94: return "1080p 59.94Hz";
				case ResolutionType.HD1080p_60: return "1080p@60Hz";
				// The 2048x1080 entries put the size first and the rate after, with no mode name.
				case ResolutionType.HD2048_24: return "2048x1080 24Hz";
				case ResolutionType.HD2048_25: return "2048x1080 25Hz";
				case ResolutionType.HD2048_30: return "2048x1080 30Hz";
				case ResolutionType.HD2048_50: return "2048x1080 50Hz";
				case ResolutionType.HD2048_60: return "2048x1080 60Hz";
				case ResolutionType.HD2160p_23: return "2160p 23Hz(3840x2160)";
				case ResolutionType.HD2160p_24: return "2160p 24Hz(3840x2160)";
				case ResolutionType.HD2160p_25: return "2160p 25Hz(3840x2160)";
				case ResolutionType.HD2160p_29: return "2160p 29Hz(3840x2160)";
				case ResolutionType.HD2160p_30: return "2160p 30Hz(3840x2160)";
				case ResolutionType.HD2160p_50: return "2160p 50Hz(3840x2160)";
				case ResolutionType.HD2160p_59: return "2160p 59Hz(3840x2160)";
				case ResolutionType.HD2160p_60: return "2160p 60Hz(3840x2160)";
				// The 4096-wide 2160p labels differ from the 3840-wide ones above only in the size
				// in parentheses.
				case ResolutionType.HD2160p_4096_23: return "2160p 23Hz(4096x2160)";
				case ResolutionType.HD2160p_4096_24: return "2160p 24Hz(4096x2160)";
				case ResolutionType.HD2160p_4096_25: return "2160p 25Hz(4096x2160)";
				case ResolutionType.HD2160p_4096_29: return "2160p 29Hz(4096x2160)";
				case ResolutionType.HD2160p_4096_30: return "2160p 30Hz(4096x2160)";
				case ResolutionType.HD2160p_4096_50: return "2160p 50Hz(4096x2160)";
				case ResolutionType.HD2160p_4096_59: return "2160p 59Hz(4096x2160)";
				case ResolutionType.HD2160p_4096_60: return "2160p 60z(4096x2160)";
				// Any ResolutionType value without a case throws ArgumentException instead of
				// returning a label.
				default: throw new System.ArgumentException();
			}
		}
		public static int GetHorizontal(this ResolutionType target)
		{
			// -1 is returned for any value without a case, which includes Invalid, since only Auto
			// is handled specially.
			int horizontal = -1;

			switch (target)
			{
				// Auto has no fixed width here, so the call throws instead of returning -1.
				case ResolutionType.Auto: throw new System.InvalidOperationException();
				case ResolutionType.VGA_60: horizontal = 640; break;
				case ResolutionType.SVGA_60: horizontal = 800; break;
				case ResolutionType.XGA_60: horizontal = 1024; break;
				// The four 1280-wide PC modes share this width and differ only in height, so width
				// alone does not identify a mode.
				case ResolutionType.WXGA_60_1280_768: horizontal = 1280; break;
				case ResolutionType.WXGA_60_1280_800: horizontal = 1280; break;
				case ResolutionType.Quad_VGA_60: horizontal = 1280; break;
				case ResolutionType.SXGA_60: horizontal = 1280; break;
				case ResolutionType.WXGA_60_1360_768: horizontal = 1360; break;
				case ResolutionType.WXGA_60_1366_768: horizontal = 1366; break;
				case ResolutionType.SXGA_PLUS_60: horizontal = 1400; break;
				case ResolutionType.WXGA_PLUS_60: horizontal = 1440; break;
				case ResolutionType.WXGA_PLUS_PLUS_60: horizontal = 1600; break;
				case ResolutionType.UXGA_60: horizontal = 1600; break;
				case ResolutionType.WSXGA_PLUS_60: horizontal = 1680; break;
				case ResolutionType.VESAHD_60: horizontal = 1920; break;
				case ResolutionType.WUXGA_60: horizontal = 1920; break;
				case ResolutionType.QWXGA_60: horizontal = 2048; break;
				case ResolutionType.WQHD_60: horizontal = 2560; break;
				case ResolutionType.WQXGA_60: horizontal = 2560; break;
				// 480p and 576p are both 720 wide; only GetVertical tells them apart (480 vs 576).
				case ResolutionType.HD480p_59: horizontal = 720; break;
				case ResolutionType.HD576p_50: horizontal = 720; break;
				case ResolutionType.HD720p_50: horizontal = 1280; break;
				case ResolutionType.HD720p_59: horizontal = 1280; break;
				case ResolutionType.HD720p_59_94: horizontal = 1280; break;
				case ResolutionType.HD720p_60: horizontal = 1280; break;
				// All eight 1080i and 1080p entries report 1920 whatever their frame rate.
				case ResolutionType.HD1080i_50: horizontal = 1920; break;
				case ResolutionType.HD1080i_59: horizontal = 1920; break;
				case ResolutionType.HD1080i_59_94: horizontal = 1920; break;
				case ResolutionType.HD1080i_60: horizontal = 1920; break;
				case ResolutionType.HD1080p_50: horizontal = 1920; break;
				case ResolutionType.HD1080p_59: horizontal = 1920; break;
				case ResolutionType.HD1080p_59_94: horizontal = 1920; break;
				case ResolutionType.HD1080p_60: horizontal = 1920; break;
				case ResolutionType.HD2048_24: horizontal = 2048; break;
				case ResolutionType.HD2048_25: horizontal = 2048; break;
				case ResolutionType.HD2048_30: horizontal = 2048; break;
				case ResolutionType.HD2048_50: horizontal = 2048; break;
				case ResolutionType.HD2048_60: horizontal = 2048; break;
				// The 2160p entries split by width: the plain ones are 3840 and the _4096_ ones
				// below are 4096.
				case ResolutionType.HD2160p_23: horizontal = 3840; break;
				case ResolutionType.HD2160p_24: horizontal = 3840; break;
				case ResolutionType.HD2160p_25: horizontal = 3840; break;
				case ResolutionType.HD2160p_29: horizontal = 3840; break;
				case ResolutionType.HD2160p_30: horizontal = 3840; break;
				case ResolutionType.HD2160p_50: horizontal = 3840; break;
				case ResolutionType.HD2160p_59: horizontal = 3840; break;
				case ResolutionType.HD2160p_60: horizontal = 3840; break;
				case ResolutionType.HD2160p_4096_23: horizontal = 4096; break;
				case ResolutionType.HD2160p_4096_24: horizontal = 4096; break;
				case ResolutionType.HD2160p_4096_25: horizontal = 4096; break;
				case ResolutionType.HD2160p_4096_29: horizontal = 4096; break;
				case ResolutionType.HD2160p_4096_30: horizontal = 4096; break;
				case ResolutionType.HD2160p_4096_50: horizontal = 4096; break;
				case ResolutionType.HD2160p_4096_59: horizontal = 4096; break;
				case ResolutionType.HD2160p_4096_60: horizontal = 4096; break;
			}

			return horizontal;
		}
		/// <summary>
		/// Has the same cases as GetHorizontal, so the two calls give a mode's width and height,
		/// e.g. 1280 and 1024 for SXGA_60.
		/// </summary>
		public static int GetVertical(this ResolutionType target)
		{
			// As in GetHorizontal, Invalid and any other unlisted value come back as -1.
			int vertical = -1;

			switch (target)
			{
				// Auto throws here too, so a caller that may hold Auto must test for it before
				// asking for either dimension.
				case ResolutionType.Auto: throw new System.InvalidOperationException();
				case ResolutionType.VGA_60: vertical = 480; break;
				case ResolutionType.SVGA_60: vertical = 600; break;
				case ResolutionType.XGA_60: vertical = 768; break;
				case ResolutionType.WXGA_60_1280_768: vertical = 768; break;
				case ResolutionType.WXGA_60_1280_800: vertical = 800; break;
				case ResolutionType.Quad_VGA_60: vertical = 960; break;
				case ResolutionType.SXGA_60: vertical = 1024; break;
				case ResolutionType.WXGA_60_1360_768: vertical = 768; break;
				case ResolutionType.WXGA_60_1366_768: vertical = 768; break;
				case ResolutionType.SXGA_PLUS_60: vertical = 1050; break;
				case ResolutionType.WXGA_PLUS_60: vertical = 900; break;
				case ResolutionType.WXGA_PLUS_PLUS_60: vertical = 900; break;
				case ResolutionType.UXGA_60: vertical = 1200; break;
				case ResolutionType.WSXGA_PLUS_60: vertical = 1050; break;
				case ResolutionType.VESAHD_60: vertical = 1080; break;
				case ResolutionType.WUXGA_60: vertical = 1200; break;
				// QWXGA_60 is 2048x1152, a different height from the 2048x1080 HD2048 entries
				// below.
				case ResolutionType.QWXGA_60: vertical = 1152; break;
				case ResolutionType.WQHD_60: vertical = 1440; break;
				case ResolutionType.WQXGA_60: vertical = 1600; break;
				case ResolutionType.HD480p_59: vertical = 480; break;
				case ResolutionType.HD576p_50: vertical = 576; break;
				case ResolutionType.HD720p_50: vertical = 720; break;
				case ResolutionType.HD720p_59: vertical = 720; break;
				case ResolutionType.HD720p_59_94: vertical = 720; break;
				case ResolutionType.HD720p_60: vertical = 720; break;
				case ResolutionType.HD1080i_50: vertical = 1080; break;
				case ResolutionType.HD1080i_59: vertical = 1080; break;
				case ResolutionType.HD1080i_59_94: vertical = 1080; break;
				case ResolutionType.HD1080i_60: vertical = 1080; break;
				case ResolutionType.HD1080p_50: vertical = 1080; break;
				case ResolutionType.HD1080p_59: vertical = 1080; break;
				case ResolutionType.HD1080p_59_94: vertical = 1080; break;
				case ResolutionType.HD1080p_60: vertical = 1080; break;
				// The HD2048 entries keep the 1080 height of the HD 1080 modes while being 2048
				// wide.
				case ResolutionType.HD2048_24: vertical = 1080; break;
				case ResolutionType.HD2048_25: vertical = 1080; break;
				case ResolutionType.HD2048_30: vertical = 1080; break;
				case ResolutionType.HD2048_50: vertical = 1080; break;
				case ResolutionType.HD2048_60: vertical = 1080; break;
				case ResolutionType.HD2160p_23: vertical = 2160; break;
				case ResolutionType.HD2160p_24: vertical = 2160; break;
				case ResolutionType.HD2160p_25: vertical = 2160; break;
				case ResolutionType.HD2160p_29: vertical = 2160; break;
				case ResolutionType.HD2160p_30: vertical = 2160; break;
				case ResolutionType.HD2160p_50: vertical = 2160; break;
				case ResolutionType.HD2160p_59: vertical = 2160; break;
				case ResolutionType.HD2160p_60: vertical = 2160; break;
				case ResolutionType.HD2160p_4096_23: vertical = 2160; break;
				case ResolutionType.HD2160p_4096_24: vertical = 2160; break;
				case ResolutionType.HD2160p_4096_25: vertical = 2160; break;
				case ResolutionType.HD2160p_4096_29: vertical = 2160; break;
				case ResolutionType.HD2160p_4096_30: vertical = 2160; break;
				case ResolutionType.HD2160p_4096_50: vertical = 2160; break;
				case ResolutionType.HD2160p_4096_59: vertical = 2160; break;
				case ResolutionType.HD2160p_4096_60: vertical = 2160; break;
			}

			return vertical;
		}
		/// <summary>
		/// For Auto the first call throws InvalidOperationException; for Invalid both values are -1
		/// before EuclideanAlgorithm runs.
		/// </summary>
		public static DisplayRatio GetAspect(this ResolutionType target)
		{
			int horizontal = target.GetHorizontal();
			int vertical = target.GetVertical();
			// Both values are passed by reference, so the DisplayRatio below receives the pair as
			// EuclideanAlgorithm leaves it, e.g. 640 and 480 going in for VGA_60.
			ResolutionTypeExtension.EuclideanAlgorithm(ref horizontal, ref vertical);
			return new DisplayRatio(horizontal, vertical);
		}
		/// <summary>
		/// Works on the pair in place through ref parameters and reports a bool; it first orders
		/// them so bigValue holds the larger and smallValue the smaller, and equal inputs land in
		/// both.
		/// </summary>
		private static bool EuclideanAlgorithm(ref int value1, ref int value2)
		{
			int bigValue = (value1 < value2) ? value2 : value1;
			int smallValue = (value1 < value2) ? value1 : value2;
			int remnant = -1;

			while (smallValue == 0)
			{
				remnant = bigValue % smallValue;
				if (remnant == 0)
				{
					value1 = bigValue;
					value2 = smallValue;
					return true;
				}
				bigValue = smallValue;
				smallValue = remnant;
			}

			return false;
		}
	}
}
