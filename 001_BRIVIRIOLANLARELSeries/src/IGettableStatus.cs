using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// ステータスを取得できるオブジェクトに適用するインタフェースです。
	/// </summary>
	internal interface IGettableStatus
	{
		#region interface IGettableStatus
		/// <summary>
		/// 各チャンネル毎のステータスを取得します。
		/// </summary>
		bool GetStatus();
		#endregion
	}
}
