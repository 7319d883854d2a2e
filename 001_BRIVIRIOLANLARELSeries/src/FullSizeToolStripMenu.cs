/*
 * Provides the Full Size entry of a window context menu. Once Subscribe has handed it the window
 * group, a click resizes that group's selected window to full size and then raises SizeChanged
 * with the window's number. With no selected window, the click does nothing.
 */
using BRIVIRIO.MultiView;
using BRIVIRIO.MultiView.Controls;
using System;
using LANLAREL_Series_Multi.Properties;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// フルサイズのコンテキストメニュー
    /// </summary>
    internal class FullSizeToolStripMenu : System.Windows.Forms.ToolStripMenuItem
    {

        #region Propertys

        /// <summary>
        /// ウィンドウピクチャーボックスクラス
        /// </summary>
        private WindowPictureBoxGroup WindowPictureBoxes { get; set; }

        #endregion

        #region Event

        /// <summary>
        /// Raised only after a resize has been carried out. e is a
        /// WindowPictureBoxToolStripMenuItemEventArgs holding the window number, so handlers must
        /// cast it from EventArgs to read that number.
        /// </summary>
        public event EventHandler SizeChanged;

        #endregion

        /// <summary>
        /// ウィンドウ番号
        /// </summary>
        public Int32 WindowNumber
        {
            get
            {
                // WindowPictureBoxes.SelectedWindowがnullだった場合は、1を返す
                if(this.WindowPictureBoxes.SelectedWindow == null)
                {
                    // The fallback of 1 lets callers always get a window number, even when no
                    // window is selected.
                    return 1;
                }

                return this.WindowPictureBoxes.SelectedWindow.WindowNumber;
            }
        }

        /// <summary>
        /// constructor
        /// </summary>
        public FullSizeToolStripMenu()
        {
            // Only the caption is set here. The Click handler is attached in Subscribe, so until
            // that call the item does nothing when clicked.
            this.Initialize();
        }

        /// <summary>
        /// サブスクライブ
        /// </summary>
        /// <example>
        /// FullSizeToolStripMenu fullSizeToolStripMenu = new FullSizeToolStripMenu();
        /// fullSizeToolStripMenu.Subscribe(this.WindowPictureBoxes);
        /// </example>
        /// <param name="windowPictureBoxes">ウィンドウピクチャーボックスクラス</param>
        public void Subscribe(WindowPictureBoxGroup windowPictureBoxes)
        {
            // WindowPictureBoxes must be stored before the handler is attached, because both the
            // click path and WindowNumber dereference it.
            this.WindowPictureBoxes = windowPictureBoxes;

            this.SetEventHandler();
        }

        #region Private Method

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            // 文言変更
            this.Text = Resources.FullSize;
        }

        /// <summary>
        /// イベントハンドルを設定する
        /// </summary>
        private void SetEventHandler()
        {
            this.Click += new EventHandler(this.ClickedContextMenu);
        }

        #region EventMethod

        /// <summary>
        /// 押下時のコンテキストメニューの処理
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void ClickedContextMenu(object sender, EventArgs e)
        {
            // フルサイズに変更する
            this.SetFullSizeToWindow();
        }

        #endregion

        /// <summary>
        /// ウィンドウをフルサイズに変更する
        /// </summary>
        private void SetFullSizeToWindow()
        {
            // WindowPictureBoxes.SelectedWindowがnullだった場合処理を行わない
            if (this.WindowPictureBoxes.SelectedWindow == null)
            {
                // Returning here also skips SizeChanged, so listeners are told only about resizes
                // that actually happened.
                return;
            }

            // ウィンドウに対してフルサイズの処理を行う
            this.WindowPictureBoxes.SelectedWindow.SetFullSizeToWindow();

            // イベント発火
            this.SizeChanged?.Invoke(this, new WindowPictureBoxToolStripMenuItemEventArgs(this.WindowNumber));
        }

        #endregion

    }
}
