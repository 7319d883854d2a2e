namespace BRIVIRIO.LANLARELSeries {


	/// <summary>
	/// 映像分割枚数を表す
	/// </summary>
	public class DivisionNumber {

		/// <summary>
		/// 水平方向分割枚数
		/// </summary>
		public int Horizontal { get; private set; }

		/// <summary>
		/// 垂直方向分割枚数
		/// </summary>
		public int Vertical { get; private set; }

		/// <summary>
		/// 分割総数(Horizontal * Vertical)
		/// </summary>
		public int Count { get { return Vertical * Horizontal; } }

		/// <summary>
		/// 画像枚数。
		/// </summary>
		/// <param name="horizontal">水平方向分割枚数</param>
		/// <param name="vertical">垂直方向分割枚数</param>
		public DivisionNumber(int horizontal, int vertical) {
			// Values are stored as given with no range check, so zero or negative counts pass
			// through and Count can be zero or negative.
			Horizontal = horizontal;
			Vertical = vertical;
		}

		/// <summary>
		/// 1:1で表示、または不明
		/// </summary>
		public static DivisionNumber Empty {
			// Returns a new 1x1 instance on every call, so callers may hold it without sharing
			// state; Count is 1.
			get {
				return new DivisionNumber(1, 1);
			}
		}

	}
}
