/*
 * Contract for a panel exposing a readable and writable MultiDisplayGroup, a read-only
 * VideoWallPictureBox, and a ClearedLinkedID event with the plain EventHandler signature.
 */
using System;
using System.Windows.Forms;


namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// ビデオウォールのグループとピクチャーボックスを持つインタフェースです。
    /// </summary>
    public interface IVideoWallPanel
    {
		/// <summary>
		/// MultiDisplayGroupに入った情報をビデオウォールに反映させます。
		/// </summary>
		MultiDisplayGroup Group
		{
			get;
			set;
		}

		VideoWallPictureBox VideoWallPictureBox
		{
			get;
		}

		event EventHandler ClearedLinkedID;
	}
}
