/*
 * Landing page with two link buttons that switch the page tree to the input or output picture
 * adjustment page. Subscribe has to supply the PageTree before either is clicked, since both
 * handlers select through it.
 */
using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class PictureAdjustmentPanel : UserControl
    {
        #region プロパティ
        private PageTree PageTree { get; set; } = null;
        #endregion

        #region 構築・破棄
        public PictureAdjustmentPanel()
        {
            InitializeComponent();
        }
        #endregion

        #region パブリックメソッド
        public void Subscribe(PageTree pageTree)
        {
            this.PageTree = pageTree;

            // The link handlers are attached only here, so the buttons do nothing until Subscribe
            // runs.
            this.SerEventHandler();
        }

        private void PictureAdjustmentPanel_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region プライベートメソッド
        private void SerEventHandler()
        {
            // 入力画像調整
            this.linkButtonInput.LinkedClick += this.InputPictureAdjustmentLinkButton_LinkClicked;

            // 出力画像調整
            this.linkButtonOutput.LinkedClick += this.OutputPictureAdjustmentLinkButton_LinkClicked;
        }
        #endregion

        #region リンクボタンクリックメソッド
        /// <summary>
        /// 入力画像調整リンクボタンのクリック
        /// </summary>
        private void InputPictureAdjustmentLinkButton_LinkClicked(object sender, EventArgs e)
        {
            // The path names the parent page and the child page, separated by a comma.
            this.PageTree.Select("PICTURE ADJUSTMENT,Input");
        }

        /// <summary>
        /// 出力画像調整リンクボタンのクリック
        /// </summary>
        private void OutputPictureAdjustmentLinkButton_LinkClicked(object sender, EventArgs e)
        {
            this.PageTree.Select("PICTURE ADJUSTMENT,Output");
        }
        #endregion
    }
}
