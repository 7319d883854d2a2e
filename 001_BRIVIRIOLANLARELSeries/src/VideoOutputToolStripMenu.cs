/*
 * Context menu item that shows and writes the OUTPUT_SETTINGS,NO_SIGNAL_IMAGE value for the
 * selected window as one of three choices: Black, Blue and BackgroundColor at indexes 0, 1 and 2.
 * UpdateVideoOutput marks the stored choice with CheckState.Indeterminate. A click on the item or
 * on one of its choices writes an index through the updater and redraws the selected window.
 * Clicks do not change the marks, and no change event is raised.
 */
using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// ウィンドウ数が１以上の場合に出力される画像のメニュー
    /// </summary>
    internal class VideoOutputToolStripMenu : ToolStripMenuItem
    {
        /// <summary>
        /// ウィンドウピクチャーボックスグループ
        /// </summary>
        private BRIVIRIO.MultiView.Controls.WindowPictureBoxGroup WindowPictureBoxes { get; set; }

        /// <summary>
        /// FDX2シリーズのプロダクト
        /// </summary>
        private FDX2SeriesObject FDX2SeriesObject { get; set; }

        /// <summary>
        /// プロダクトの設定への問い合わせオブジェクトを作成するクラス
        /// </summary>
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        /// <summary>
        /// プロダクトの設定へのアップデートオブジェクトを作成するクラス
        /// </summary>
        private ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }


        /// <summary>
        /// ウィンドウ番号の取得
        /// </summary>
        public int WindowNumber
        {
            get
            {
                // With nothing selected, reads and writes go to window 1.
                if (WindowPictureBoxes.SelectedWindow == null)
                {
                    return 1;
                }

                return WindowPictureBoxes.SelectedWindow.WindowNumber;
            }
        }

        /// <summary>
        /// ウィンドウ数が１以上の場合に出力される画像のメニュー
        /// </summary>
        public VideoOutputToolStripMenu()
        {
            Initialize();
        }

        /// <summary>
        /// 購読を開始する
        /// </summary>
        /// <param name="windowPictureBoxes">ウィンドウピクチャーボックス</param>
        public void Subscribe(BRIVIRIO.MultiView.Controls.WindowPictureBoxGroup windowPictureBoxes)
        {
            WindowPictureBoxes = windowPictureBoxes;
            SetEventHandler();
        }

        /// <summary>
        /// ビデオ出力を更新する
        /// </summary>
        public void UpdateVideoOutput()
        {
            // The stored value is cast to int and compared with each index, so 2 marks
            // BackgroundColor and a value outside 0 to 2 leaves all three items unmarked.
            int windowPriority = (int)QueryCreator.GetQuery("OUTPUT_SETTINGS,NO_SIGNAL_IMAGE").GetValue(FDX2SeriesObject.ProductID, WindowNumber, 0);

            for (int i = 0; i <= DropDownItems.Count - 1; i++)
            {
                ToolStripMenuItem dropDownItem = (ToolStripMenuItem)DropDownItems[i];

                if (i == windowPriority)
                {
                    dropDownItem.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    dropDownItem.CheckState = CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// 初期化を行う
        /// </summary>
        private void Initialize()
        {
            Text = LANLAREL_Series_Multi.Properties.Resources.VideoOutput;
            // The order of these three items is the value scale written to the product.
            DropDownItems.Add(LANLAREL_Series_Multi.Properties.Resources.Black);
            DropDownItems.Add(LANLAREL_Series_Multi.Properties.Resources.Blue);
            DropDownItems.Add(LANLAREL_Series_Multi.Properties.Resources.BackgroundColor);
        }

        /// <summary>
        /// イベントハンドラのセットを行う
        /// </summary>
        private void SetEventHandler()
        {
            // The parent item's own click is handled too. Its sender is this menu, not a drop-down
            // item, and that sends the click handler to its mark-based lookup.
            Click += new EventHandler(ClickedContextMenu);

            // This attaches one handler per item, and each further Subscribe call attaches more.
            foreach (var dropDownItem in DropDownItems)
            {
                ((ToolStripMenuItem)dropDownItem).Click += new EventHandler(ClickedContextMenu);
            }
        }

        /// <summary>
        /// コンテキストメニューがクリックされた
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void ClickedContextMenu(object sender, EventArgs e)
        {
            // A clicked drop-down item gives the index written; otherwise it is the one last set
            // by UpdateVideoOutput.
            int windowPriority = DropDownItems.IndexOf(sender as ToolStripItem);
            // The lookup gives -1 when UpdateVideoOutput has marked nothing, and that -1 is
            // written as it is.
            if (windowPriority < 0)
            {
                windowPriority = GetIndexVideoOutput();
            }
            // The index is written even when no window is selected, in which case it goes to
            // window 1.
            UpdaterCreator.GetUpdater("OUTPUT_SETTINGS,NO_SIGNAL_IMAGE").Update(FDX2SeriesObject.ProductID, WindowNumber, windowPriority);

            if (WindowPictureBoxes.SelectedWindow == null)
            {
                return;
            }

            WindowPictureBoxes.SelectedWindow.UpdateDisplay();
        }

        /// <summary>
        /// ビデオ出力のインデックスを取得する
        /// </summary>
        /// <returns>ビデオ出力のインデックス</returns>
        private int GetIndexVideoOutput()
        {
            foreach (ToolStripMenuItem dropDownItem in DropDownItems)
            {
                if (dropDownItem.CheckState == CheckState.Indeterminate)
                {
                    // Owner.Items is the drop-down list here, so this gives the same index as
                    // DropDownItems.
                    return dropDownItem.Owner.Items.IndexOf(dropDownItem);
                }
            }

            return -1;
        }
    }
}
