/*
 * Holds the left, right, top and bottom masking values of a video, printed as "L:n R:n T:n B:n".
 * CreateDefault returns all zeros.
 */
namespace BRIVIRIO
{
	public class VideoMasking : System.ICloneable
	{
		public int Left { get; private set; }
		public int Right { get; private set; }
		public int Top { get; private set; }
		public int Bottom { get; private set; }

		/// <summary>
		/// Internal, so only code in this assembly creates instances, through CreateDefault, Clone
		/// or the private helpers.
		/// </summary>
		internal VideoMasking(int left, int right, int top, int bottom)
		{
			this.Left = left;
			this.Right = right;
			this.Top = top;
			this.Bottom = bottom;
		}

		public static VideoMasking CreateDefault(ProductModel model, Resolution resolution)
		{
			return new VideoMasking(0, 0, 0, 0);
		}
		public override string ToString()
		{
			return "L:" + this.Left.ToString() + " R:" + this.Right.ToString() + " T:" +
				this.Top.ToString() + " B:" + this.Bottom.ToString();
		}
		public object Clone()
		{
			return new VideoMasking(this.Left, this.Right, this.Top, this.Bottom);
		}

		private static VideoMasking CreateDefaultInMSD54Series(Resolution resolution)
		{
			// Spans the full frame: a 1920x1080 type gives L:0 R:1920 T:0 B:1080, and Auto throws
			// from GetHorizontal.
			return new VideoMasking(0, (int)resolution.Type.GetHorizontal(), 0, (int)resolution.Type.GetVertical());
		}
		private static VideoMasking CreateDefaultInMSDEX32Series(Resolution resolution)
		{
			return new VideoMasking(0, 0, 0, 0);
		}
	}
}
