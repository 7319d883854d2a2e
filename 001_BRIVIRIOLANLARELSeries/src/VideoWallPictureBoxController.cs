namespace BRIVIRIO.LANLARELSeries {

	using System.Windows.Forms;

	/// <summary>
	/// ビデオウォールモニタの絵を描く
	/// </summary>
	public class VideoWallPictureBoxController {

		/// <summary>
		/// モニタの絵を描くPictureBox
		/// </summary>
		private PictureBox PictureBox { get; set; }

		/// <summary>
		/// ビデオウォールの構成情報。
		/// </summary>
		public MultiDisplayGroup Group { get; set; }

		/// <summary>
		/// 各モニタに絵を描く機能を持つコンストラクタ
		/// </summary>
		/// <param name="pictureBox">絵を描くPictureBox</param>
		public VideoWallPictureBoxController(PictureBox pictureBox) {
			PictureBox = pictureBox;
		}

		/// <summary>
		/// Group must be set before this call; the position's horizontal and vertical values are
		/// used directly as the Monitors indices.
		/// </summary>
		public void LinkID(MultiDisplayUnitID id, VideoWallPosition position) {
			Group.Monitors[position.Horizontal, position.Vertical].Tag = id;
		}
	}

}
