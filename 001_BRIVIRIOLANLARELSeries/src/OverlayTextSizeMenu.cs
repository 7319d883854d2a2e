/*
 * Context menu item for the overlay text size of the selected window, with two choices labelled
 * SIZE1 and SIZE2. Their indexes, 0 and 1, are the values read from and written to the product
 * under MULTI_WINDOW,OVERLAY_TEXT_SIZE. Subscribe stores the product and window group and creates
 * the query and updater creators. UpdateOverlayTextPosition marks the stored choice with
 * CheckState.Indeterminate. A click marks the clicked item, writes its index, raises
 * OverlayTextSizeChanged and redraws the selected window.
 */
using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// オーバーレイテキストサイズメニュー
    /// </summary>
    internal class OverlayTextSizeMenu : ToolStripMenuItem
    {
        /// <summary>
        /// オーバーレイテキストサイズが変更されたイベントハンドラ
        /// </summary>
        public event EventHandler OverlayTextSizeChanged;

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
                // With no selection, window 1 is both read and written.
                if (WindowPictureBoxes.SelectedWindow == null)
                {
                    return 1;
                }

                return WindowPictureBoxes.SelectedWindow.WindowNumber;
            }
        }

        /// <summary>
        /// 初期化を行う
        /// </summary>
        public OverlayTextSizeMenu()
        {
            Initialize();
        }

        /// <summary>
        /// 購読を開始する
        /// </summary>
        /// <param name="fdx2SeriesObject">FDX2シリーズのプロダクト</param>
        /// <param name="windowPictureBoxes">ウィンドウピクチャーボックスグループ</param>
        public void Subscribe(FDX2SeriesObject fdx2SeriesObject, BRIVIRIO.MultiView.Controls.WindowPictureBoxGroup windowPictureBoxes)
        {
            FDX2SeriesObject = fdx2SeriesObject;
            WindowPictureBoxes = windowPictureBoxes;
            QueryCreator = new ProductModelSettingQueryCreator(fdx2SeriesObject);
            UpdaterCreator = new ProductModelSettingUpdaterCreator(fdx2SeriesObject);
            SetEventHandler();
        }

        /// <summary>
        /// オーバーレイ・テキストのサイズを更新する
        /// </summary>
        public void UpdateOverlayTextPosition()
        {
            // This reads the OVERLAY_TEXT_SIZE value, so a stored 1 marks SIZE2 and any value
            // other than 0 or 1 leaves both items unchecked.
            int overlayTextPosition = (int)QueryCreator.GetQuery("MULTI_WINDOW,OVERLAY_TEXT_SIZE").GetValue(FDX2SeriesObject.ProductID, WindowNumber, 0);

            for (int i = 0; i <= DropDownItems.Count - 1; i++)
            {
                ToolStripMenuItem dropDownItem = (ToolStripMenuItem)DropDownItems[i];

                if (i == overlayTextPosition)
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
            Text = LANLAREL_Series_Multi.Properties.Resources.OverlayTextSize;
            // The labels are literal strings rather than resources, and their order sets the
            // values 0 and 1.
            DropDownItems.Add("SIZE1");
            DropDownItems.Add("SIZE2");
        }

        /// <summary>
        /// イベントハンドラのセットを行う
        /// </summary>
        private void SetEventHandler()
        {
            foreach (ToolStripMenuItem dropDownItem in DropDownItems)
            {
                // The marking handler must stay ahead of ClickedContextMenu so that the index read
                // afterwards belongs to the clicked item.
                dropDownItem.Click += new EventHandler(OverlayTextSizeClick);
                dropDownItem.Click += new EventHandler(ClickedContextMenu);
            }
        }

        /// <summary>
        /// コンテキストメニューがクリックされた時
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void ClickedContextMenu(object sender, EventArgs e)
        {
            // This returns -1 when no item is marked, and that -1 is sent as it is.
            int overlayTextSize = GetIndexOverlayTextSize();
            UpdaterCreator.GetUpdater("MULTI_WINDOW,OVERLAY_TEXT_SIZE").Update(FDX2SeriesObject.ProductID, WindowNumber, overlayTextSize);

            // OverlayTextSizeChanged is raised after the write, so listeners are notified only
            // once the updater has been called.
            if (OverlayTextSizeChanged != null)
            {
                OverlayTextSizeChanged(this, new WindowPictureBoxToolStripMenuItemEventArgs(WindowNumber));
            }

            // The write and the event happen even with no window selected; only the redraw is
            // skipped.
            if (WindowPictureBoxes.SelectedWindow == null)
            {
                return;
            }

            WindowPictureBoxes.SelectedWindow.UpdateDisplay();
        }

        /// <summary>
        /// オーバーレイテキストサイズがクリックされた
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void OverlayTextSizeClick(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem dropDownItem in DropDownItems)
            {
                if (sender == dropDownItem)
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
        /// オーバーレイテキストサイズのインデックスを取得する
        /// </summary>
        /// <returns>オーバーレイテキストサイズのインデックス</returns>
        private int GetIndexOverlayTextSize()
        {
            foreach (ToolStripMenuItem dropDownItem in DropDownItems)
            {
                if (dropDownItem.CheckState == CheckState.Indeterminate)
                {
                    // Owner.Items is the drop-down list, so the index is 0 for SIZE1 and 1 for
                    // SIZE2.
                    return dropDownItem.Owner.Items.IndexOf(dropDownItem);
                }
            }

            return -1;
        }
    }
}
