/*
 * Provides a context-menu item that, when clicked, resizes the currently selected picture-box
 * window to fit its border and then raises SizeChanged carrying that window's number. The caption
 * is set at construction, but the click handler is only attached in Subscribe, so Subscribe must
 * be called with the window group before the item does anything. WindowNumber and the click path
 * both dereference that group. With no window selected, a click does nothing and WindowNumber
 * reports 1.
 */
using LANLAREL_Series_Multi.Properties;
using BRIVIRIO.MultiView;
using BRIVIRIO.MultiView.Controls;
using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// ウィンドウサイズをボーダーサイズに合わせる処理のためのコントロールのクラスです。
    /// </summary>
    class AttachBorderSizeToolStripMenu : ToolStripMenuItem
    {
        /// <summary>
        /// ウィンドウ描画領域の管理
        /// </summary>
        private WindowPictureBoxGroup WindowPictureBoxes { get; set; }

        /// <summary>
        /// ウィンドウ番号
        /// </summary>
        public int WindowNumber
        {
            get
            {
                // Falls back to window 1 when nothing is selected, so callers always get a number;
                // the click path checks for no selection itself before reading this.
                if (this.WindowPictureBoxes.SelectedWindow == null)
                {
                    return 1;
                }
                return this.WindowPictureBoxes.SelectedWindow.WindowNumber;
            }
        }

        /// <summary>
        /// ウィンドウサイズ変更時に発生するイベント
        /// </summary>
        public event EventHandler SizeChanged;

        /// <summary>
        /// 生成
        /// </summary>
        public AttachBorderSizeToolStripMenu()
        {
            this.Initialize();
        }

        /// <summary>
        /// このクラスを以下のクラスに登録します。
        /// </summary>
        /// <param name="windowPictureBoxes">ウィンドウ管理クラス</param>
        public void Subscribe(WindowPictureBoxGroup windowPictureBoxes)
        {
            this.WindowPictureBoxes = windowPictureBoxes;
            // The handler is wired here rather than in the constructor because it needs the window
            // group; calling Subscribe twice would attach the handler twice and run the resize
            // twice per click.
            this.SetEventHandler();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            this.Text = Resources.FitWindowBorder;
        }

        /// <summary>
        /// イベントハンドラを登録します。
        /// </summary>
        private void SetEventHandler()
        {
            this.Click += new EventHandler(this.ClickedContextMenu);
        }

        /// <summary>
        /// ウィンドウサイズを
        /// ボーダーサイズに合わせる処理のイベントハンドラです。
        /// </summary>
        /// <param name="sender">左クリックされたメニュー</param>
        /// <param name="e"></param>
        private void ClickedContextMenu(object sender, EventArgs e)
        {
            this.SetBorderSizeToWindow();
        }

        /// <summary>
        /// ウィンドウサイズを
        /// ボーダーサイズに合わせる処理です。
        /// </summary>
        private void SetBorderSizeToWindow()
        {
            if (this.WindowPictureBoxes.SelectedWindow == null)
            {
                return;
            }

            //ボーダーにウィンドウの大きさを合わせる
            this.WindowPictureBoxes.SelectedWindow.AdjustSizeByBorder();

            // Raised only after the resize and only when a window was selected; the argument
            // carries that selection's WindowNumber so listeners can tell which window changed.
            if (SizeChanged != null)
            {
                SizeChanged(this, new WindowPictureBoxToolStripMenuItemEventArgs(this.WindowNumber));
            }
        }
    }
}
