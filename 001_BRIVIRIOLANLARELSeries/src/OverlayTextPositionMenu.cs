/*
 * Context menu item that shows and sets the overlay text position of the selected window as one of
 * seven choices: Off followed by six top and bottom positions. Subscribe must run before use,
 * because it stores the product and window group and builds the query and updater creators that
 * the other methods rely on. UpdateOverlayTextPosition marks the item whose index equals the
 * stored value. A click marks the clicked item, writes its index back through the updater, raises
 * OverlayTextPositionChanged and redraws the selected window. CheckState.Indeterminate, not
 * Checked, is the state that marks the current choice.
 */
using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// オーバーレイテキストポジションのメニュー
    /// </summary>
    internal class OverlayTextPositionMenu : ToolStripMenuItem
    {
        /// <summary>
        /// オーバーレイテキストポジションが変更されたイベントハンドラ
        /// </summary>
        public event EventHandler OverlayTextPositionChanged;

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
                // With no window selected the menu falls back to window 1, so reads and writes
                // then target window 1.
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
        public OverlayTextPositionMenu()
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
        /// オーバーレイ・テキストの位置を更新する
        /// </summary>
        public void UpdateOverlayTextPosition()
        {
            // The stored value is cast to int and used directly as an item index: 0 is Off, 1 is
            // TopLeft, and so on up to 6 for BottomRight. A value outside 0 to 6 leaves every item
            // unchecked.
            int overlayTextPosition = (int)QueryCreator.GetQuery("MULTI_WINDOW,OVERLAY_TEXT_POSITION").GetValue(FDX2SeriesObject.ProductID, WindowNumber, 0);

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
            Text = LANLAREL_Series_Multi.Properties.Resources.OverlayTextPosition;
            // Item order fixes the numeric values written to the product, so inserting or
            // reordering items here changes what each value means on the unit.
            DropDownItems.Add(LANLAREL_Series_Multi.Properties.Resources.Off);
            DropDownItems.Add(LANLAREL_Series_Multi.Properties.Resources.TopLeft);
            DropDownItems.Add(LANLAREL_Series_Multi.Properties.Resources.TopCenter);
            DropDownItems.Add(LANLAREL_Series_Multi.Properties.Resources.TopRight);
            DropDownItems.Add(LANLAREL_Series_Multi.Properties.Resources.BottomLeft);
            DropDownItems.Add(LANLAREL_Series_Multi.Properties.Resources.BottomCenter);
            DropDownItems.Add(LANLAREL_Series_Multi.Properties.Resources.BottomRight);
        }

        /// <summary>
        /// イベントハンドラのセットを行う
        /// </summary>
        private void SetEventHandler()
        {
            foreach (ToolStripMenuItem dropDownItem in DropDownItems)
            {
                // OverlayTextPositionClick is attached first so that the clicked item is already
                // marked Indeterminate when ClickedContextMenu reads the index. Swapping these two
                // lines would write the previous choice. Calling Subscribe again attaches both
                // handlers a second time.
                dropDownItem.Click += new EventHandler(OverlayTextPositionClick);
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
            // If no item is marked, the -1 from the lookup is passed to the updater unchanged.
            int overlayTextPosition = GetIndexOverlayTextPosition();
            UpdaterCreator.GetUpdater("MULTI_WINDOW,OVERLAY_TEXT_POSITION").Update(FDX2SeriesObject.ProductID, WindowNumber, overlayTextPosition);

            // Listeners receive WindowPictureBoxToolStripMenuItemEventArgs carrying the window
            // number, with this menu as the sender.
            if (OverlayTextPositionChanged != null)
            {
                OverlayTextPositionChanged(this, new WindowPictureBoxToolStripMenuItemEventArgs(WindowNumber));
            }

            if (WindowPictureBoxes.SelectedWindow == null)
            {
                return;
            }

            WindowPictureBoxes.SelectedWindow.UpdateDisplay();
        }

        /// <summary>
        /// オーバーレイテキストポジションがクリックされた
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void OverlayTextPositionClick(object sender, EventArgs e)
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
        /// オーバーレイテキストのインデックスを取得する
        /// </summary>
        /// <returns>オーバーレイテキストのインデックス</returns>
        private int GetIndexOverlayTextPosition()
        {
            foreach (ToolStripMenuItem dropDownItem in DropDownItems)
            {
                if (dropDownItem.CheckState == CheckState.Indeterminate)
                {
                    // Owner is the drop-down that holds the item, so this is the item's position
                    // in DropDownItems and matches the value written.
                    return dropDownItem.Owner.Items.IndexOf(dropDownItem);
                }
            }

            return -1;
        }
    }
}
