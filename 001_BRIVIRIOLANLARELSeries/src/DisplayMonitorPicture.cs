namespace BRIVIRIO.LANLARELSeries {

	using System;
	using System.Drawing;

	/// <summary>
	/// モニタの絵とその位置を持つ
	/// </summary>
	public class DisplayMonitorPicture : IDisposable {

		/// <summary>
		/// モニタの絵
		/// </summary>
		public Image Image { get; private set; }

		/// <summary>
		/// 位置
		/// </summary>
		public VideoWallPosition Position { get; private set; }

		/// <summary>
		/// モニタの絵とその位置
		/// </summary>
		/// <param name="image">モニタの絵</param>
		/// <param name="position">位置</param>
		public DisplayMonitorPicture(Image image, VideoWallPosition position) {
			Image = image;
			Position = position;
		}

		/// <summary>
		/// True only when both the horizontal and vertical indices match the stored position.
		/// </summary>
		public bool EqualsPosition(int horizontal, int vertical) {
			if (Position.Horizontal != horizontal) {
				return false;
			}
			if (Position.Vertical != vertical) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Imageをメモリーから削除
		/// </summary>
		public void Dispose() {
			// Safe to call with a null image; calling again after disposal disposes the same image
			// again.
			if (Image == null) {
				return;
			}
			Image.Dispose();
		}

	}

}
