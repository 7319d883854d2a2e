using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// ビデオウォール上モニターグループのコンテキストメニューストリップです。
	/// </summary>
	public interface IVideoWallGroupContextMenuStrip
	{
		/// <summary>
		/// 対象のユニットをすべて取得します。
		/// </summary>
		List<MultiDisplayUnitID> MultiDisplayUnitIDs { get; }

		/// <summary>
		/// ビデオウォール単位のグループ情報です。
		/// </summary>
		MultiDisplayGroup Group { get; }
	}
}
