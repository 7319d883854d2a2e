namespace BRIVIRIO.LANLARELSeries
{
	/// <summary>
	/// チャンネル設定変更用パネルのインタフェースです。
	/// </summary>
	internal interface IChannelSettingPanel
	{
        /// <summary>
        /// このオブジェクトが属しているChannelNumberを取得、設定します。
        /// </summary>
		int Number
		{
			// The channel number this panel edits.
			get;
			set;
		}
    }
}
