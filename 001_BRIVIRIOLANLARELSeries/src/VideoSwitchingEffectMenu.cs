/*
 * Context menu item that shows and sets the video switching effect of the selected window as Off
 * (0) or On (1), stored under MULTI_WINDOW,VIDEO_SWITCHING_EFFECT. Subscribe stores the product
 * and window group and builds the query and updater creators that the update and click paths use.
 * UpdateVideoSwitchingEffect marks the stored choice with CheckState.Indeterminate. A click first
 * moves that mark to the clicked item, then writes its index, raises VideoSwitchingEffectChanged
 * and redraws the selected window.
 */
using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// ビデオスイッチングエフェクトメニュー
    /// </summary>
    internal class VideoSwitchingEffectMenu : ToolStripMenuItem
    {
        /// <summary>
        /// ビデオスイッチエフェクトが変更された時のイベントハンドラ
        /// </summary>
        public event EventHandler VideoSwitchingEffectChanged;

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
        /// ウィンドウ番号
        /// </summary>
        public int WindowNumber
        {
            get
            {
                // With no selection, both reads and writes go to window 1.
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
        public VideoSwitchingEffectMenu()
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
        /// ビデオスイッチングエフェクトを更新する
        /// </summary>
        public void UpdateVideoSwitchingEffect()
        {
            // The value is compared with item indexes, so 0 marks Off and 1 marks On, and any
            // other value leaves both items unmarked.
            int overlayTextPosition = (int)QueryCreator.GetQuery("MULTI_WINDOW,VIDEO_SWITCHING_EFFECT").GetValue(FDX2SeriesObject.ProductID, WindowNumber, 0);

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
            Text = LANLAREL_Series_Multi.Properties.Resources.VideoSwitchingEffect;
            // Off must stay first and On second, because the index is the value written.
            DropDownItems.Add(LANLAREL_Series_Multi.Properties.Resources.Off);
            DropDownItems.Add(LANLAREL_Series_Multi.Properties.Resources.On);
        }

        /// <summary>
        /// イベントハンドラのセットを行う
        /// </summary>
        private void SetEventHandler()
        {
            foreach (ToolStripMenuItem dropDownItem in DropDownItems)
            {
                // VideoSwitchingEffectClick must run before ClickedContextMenu, which reads the
                // mark it sets. Each extra Subscribe call attaches both handlers again.
                dropDownItem.Click += new EventHandler(VideoSwitchingEffectClick);
                dropDownItem.Click += new EventHandler(ClickedContextMenu);
            }
        }

        /// <summary>
        /// コンテキストメニューがクリックされた
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void ClickedContextMenu(object sender, EventArgs e)
        {
            // The index read is -1 only if no item is marked, and it is written unchanged.
            int overlayTextPosition = GetIndexVideoSwitchingEffect();
            UpdaterCreator.GetUpdater("MULTI_WINDOW,VIDEO_SWITCHING_EFFECT").Update(FDX2SeriesObject.ProductID, WindowNumber, overlayTextPosition);

            // The event carries the window number and is raised whether or not a window is
            // selected.
            if (VideoSwitchingEffectChanged != null)
            {
                VideoSwitchingEffectChanged(this, new WindowPictureBoxToolStripMenuItemEventArgs(WindowNumber));
            }

            // Only the redraw depends on a selected window; the write and the event above have
            // already happened.
            if (WindowPictureBoxes.SelectedWindow == null)
            {
                return;
            }

            WindowPictureBoxes.SelectedWindow.UpdateDisplay();
        }

        /// <summary>
        /// ビデオスイッチングエフェクトがクリックされた
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void VideoSwitchingEffectClick(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem dropDownItem in DropDownItems)
            {
                // After a click, exactly one item is left Indeterminate: the sender.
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
        /// ビデオスイッチングエフェクトのインデックスを取得する
        /// </summary>
        /// <returns>ビデオスイッチングエフェクトのインデックス</returns>
        private int GetIndexVideoSwitchingEffect()
        {
            foreach (ToolStripMenuItem dropDownItem in DropDownItems)
            {
                if (dropDownItem.CheckState == CheckState.Indeterminate)
                {
                    // Owner.Items is this drop-down, so Off gives 0 and On gives 1.
                    return dropDownItem.Owner.Items.IndexOf(dropDownItem);
                }
            }

            return -1;
        }
    }
}
