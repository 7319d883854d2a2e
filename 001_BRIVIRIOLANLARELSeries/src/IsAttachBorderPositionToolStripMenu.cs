using System;
using System.Windows.Forms;
using BRIVIRIO.MultiView;
using BRIVIRIO.MultiView.Controls;
using LANLAREL_Series_Multi.Properties;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// 境界線にウィンドウ位置を合わせるのコンテキストメニュークラス
    /// </summary>
    internal class IsAttachBorderPositionToolStripMenu : ToolStripMenuItem
    {
        #region Propertys

        /// <summary>
        /// ウィンドウピクチャーボックスクラス
        /// </summary>
        private WindowPictureBoxGroup WindowPictureBoxes { get; set; }
        #endregion

        /// <summary>
        /// constructor
        /// </summary>
        public IsAttachBorderPositionToolStripMenu()
        {
            // 初期化処理
            this.Initialize();
        }

        /// <summary>
        /// サブスクライブ
        /// </summary>
        /// <example>
        /// IsAttachBorderPositionToolStripMenu fullSizeToolStripMenu = new IsAttachBorderPositionToolStripMenu();
        /// fullSizeToolStripMenu.Subscribe(this.WindowPictureBoxes);
        /// </example>
        /// <param name="windowPictureBoxes">ウィンドウピクチャーボックスクラス</param>
        public void Subscribe(WindowPictureBoxGroup windowPictureBoxes)
        {
            // Each call adds another Click handler, and two handlers toggle twice, which leaves
            // the setting unchanged.
            this.WindowPictureBoxes = windowPictureBoxes;

            this.SetEventHandler();
        }

        /// <summary>
        /// 枠線に合わせるコンテキストメニュー更新処理
        /// </summary>
        public void UpdateIsAttachToBorder()
        {
            // WindowPictureBoxes.SelectedWindowがnullだった場合処理を行わない
            if (this.WindowPictureBoxes.SelectedWindow == null)
            {
                // With no selection the check mark keeps its previous state.
                return;
            }

            // Mirrors the window's own flag so the check mark shows the current state when the
            // menu opens.
            this.Checked = this.WindowPictureBoxes.SelectedWindow.IsAttachToBorder;
        }

        #region Private Method

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            // 文言変更
            this.Text = Resources.SetPositionOnBorder;
        }

        /// <summary>
        /// イベントハンドルを設定する
        /// </summary>
        private void SetEventHandler()
        {
            // CheckOnClick is not set, so Checked changes only through UpdateIsAttachToBorder.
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
            // 枠線位置にウィンドウを置く設定を変更する
            this.SetBorderPositionWindow();
        }

        #endregion

        /// <summary>
        /// 枠線位置に設定を変更する
        /// </summary>
        private void SetBorderPositionWindow()
        {
            // WindowPictureBoxes.SelectedWindowがnullだった場合処理を行わない
            if (this.WindowPictureBoxes.SelectedWindow == null)
            {
                // Nothing is toggled when no window is selected.
                return;
            }

            // Flips the flag on the window; the menu's check mark is not updated until
            // UpdateIsAttachToBorder runs.
            this.WindowPictureBoxes.SelectedWindow.IsAttachToBorder = !this.WindowPictureBoxes.SelectedWindow.IsAttachToBorder;
        }

        #endregion
    }
}
