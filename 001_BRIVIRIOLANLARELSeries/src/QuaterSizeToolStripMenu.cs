/*
 * Context menu item that shrinks the selected window picture box to a quarter size and then
 * reports the change. Subscribe stores the window group and attaches the click handler. A click
 * with no window selected does nothing. Otherwise it calls SetQuarterSizeToWindow on the selected
 * window and raises SizeChanged with that window's number.
 */
using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// ウィンドウピクチャーボックスの大きさを4分の1にするメニュー
    /// </summary>
    internal class QuaterSizeToolStripMenu : ToolStripMenuItem
    {
        /// <summary>
        /// ウィンドウのサイズが変更された
        /// </summary>
        public event EventHandler SizeChanged;

        /// <summary>
        /// ウィンドウピクチャーボックスグループ
        /// </summary>
        private BRIVIRIO.MultiView.Controls.WindowPictureBoxGroup WindowPictureBoxes { get; set; }


        /// <summary>
        /// ウィンドウ番号の取得
        /// </summary>
        public int WindowNumber
        {
            get
            {
                // This falls back to 1 when nothing is selected. In the click path the selection
                // has just been checked, so the selected window's number is used.
                if (WindowPictureBoxes.SelectedWindow == null)
                {
                    return 1;
                }

                return WindowPictureBoxes.SelectedWindow.WindowNumber;
            }
        }

        /// <summary>
        /// 4分の1のウィンドウサイズメニューの初期化を行う
        /// </summary>
        public QuaterSizeToolStripMenu()
        {
            Initialize();
        }

        /// <summary>
        /// 購読を開始する
        /// </summary>
        /// <param name="windowPictureBoxes">ウィンドウピクチャーボックスグループ</param>
        public void Subscribe(BRIVIRIO.MultiView.Controls.WindowPictureBoxGroup windowPictureBoxes)
        {
            WindowPictureBoxes = windowPictureBoxes;
            SetEventHandler();
        }

        /// <summary>
        /// 初期化を行う
        /// </summary>
        private void Initialize()
        {
            Text = LANLAREL_Series_Multi.Properties.Resources.QuaterSize;
        }

        /// <summary>
        /// イベントハンドラのセットを行う
        /// </summary>
        private void SetEventHandler()
        {
            // Each Subscribe call attaches one more handler, so subscribing twice resizes and
            // raises the event twice per click.
            Click += new EventHandler(ClickedContextMenu);
        }

        /// <summary>
        /// コンテキストメニューがクリックされた
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void ClickedContextMenu(object sender, EventArgs e)
        {
            SetQuarterSizeToWindow();
        }

        /// <summary>
        /// ウィンドウのサイズを4分の1のサイズに設定する
        /// </summary>
        private void SetQuarterSizeToWindow()
        {
            // The click handler is attached only by Subscribe, so WindowPictureBoxes has been set
            // by the time a click reaches this check.
            if (WindowPictureBoxes.SelectedWindow == null)
            {
                return;
            }

            WindowPictureBoxes.SelectedWindow.SetQuarterSizeToWindow();

            if (SizeChanged != null)
            {
                // SizeChanged is raised only after the resize, so listeners such as
                // SizeToolStripMenu are notified of a change that has already been applied.
                SizeChanged(this, new WindowPictureBoxToolStripMenuItemEventArgs(WindowNumber));
            }
        }
    }
}
