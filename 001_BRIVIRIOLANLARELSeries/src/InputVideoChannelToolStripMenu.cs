/*
 * Provides a video input menu whose drop-down holds Off followed by IN1 to INn, where n is the
 * product's input count, so each item's position equals its channel number. The constructor builds
 * the items; Subscribe then stores the device object and window group, creates the query and
 * updater creators, and hooks the clicks. UpdateInputVideo marks the item whose position matches
 * the channel the device reports for the selected window. A click marks an item and sends its
 * position to the device, after which the selected window redraws.
 */
using System;
using System.Windows.Forms;
using BRIVIRIO.MultiView;
using BRIVIRIO.MultiView.Controls;
using LANLAREL_Series_Multi.Properties;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// コンテキストメニューの入力ビデオチャンネルクラス
    /// </summary>
    internal class InputVideoChannelToolStripMenu : ToolStripMenuItem
    {
        #region Propertys

        /// <summary>
        /// ウィンドウピクチャーボックスクラス
        /// </summary>
        private WindowPictureBoxGroup WindowPictureBoxes { get; set; }

        /// <summary>
        /// 製品情報クラス
        /// </summary>
        private ProductModel Product { get; set; }

        /// <summary>
        /// LANLAREL-C2612オブジェクト
        /// </summary>
        private FDX2SeriesObject FDX2SeriesObject { get; set; }

        /// <summary>
        /// 製品機種設定クエリ作成クラス
        /// </summary>
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        /// <summary>
        /// 製品機種設定アップデータ作成クラス
        /// </summary>
        private ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }

        /// <summary>
        /// ウィンドウ番号
        /// </summary>
        public int WindowNumber
        {
            get
            {
                // WindowPictureBoxes.SelectedWindowがnullだった場合は、1を返す
                if (this.WindowPictureBoxes.SelectedWindow == null)
                {
                    // With nothing selected, window 1 is queried and updated.
                    return 1;
                }

                return this.WindowPictureBoxes.SelectedWindow.WindowNumber;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// constructor
        /// </summary>
        public InputVideoChannelToolStripMenu()
        {
            // 初期化処理
            this.Initialize();
        }
        #endregion

        /// <summary>
        /// サブスクライブ
        /// </summary>
        /// <param name="fdx2SeriesObject">LANLAREL-C2612オブジェクト</param>
        /// <param name="windowPictureBoxes">ウィンドウピクチャーボックスクラス</param>
        public void Subscribe(FDX2SeriesObject fdx2SeriesObject, WindowPictureBoxGroup windowPictureBoxes)
        {
            // パラメータを保存する
            this.FDX2SeriesObject = fdx2SeriesObject;
            // Product is never set here, yet Initialize uses it.
            this.WindowPictureBoxes = windowPictureBoxes;
            this.QueryCreator = new ProductModelSettingQueryCreator(fdx2SeriesObject);
            // Both creators are built from the same device object: one for reading settings and
            // one for sending them.
            this.UpdaterCreator = new ProductModelSettingUpdaterCreator(fdx2SeriesObject);

            // イベントハンドルを設定する
            this.SetEventHandler();
        }

        /// <summary>
        /// コンテキストメニューの入力ビデオ更新処理
        /// </summary>
        public void UpdateInputVideo()
        {
            // The value read is a channel number used directly as an item position. For example, 3
            // marks the fourth item, IN3, and 0 marks Off.
            var selectedInput = (Int32)this.QueryCreator
                .GetQuery("CROSS_POINT,VIDEO")
                .GetValue(this.FDX2SeriesObject.ProductID, this.WindowNumber, 0);

            for (Int32 i = 0; i <= this.DropDownItems.Count - 1; i++)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)this.DropDownItems[i];

                // A value outside 0 to the item count minus 1 matches no position, which leaves
                // every item unchecked.
                if (i == selectedInput)
                {
                    // もし選択されていたならば
                    item.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                }
                else
                {
                    // それ以外は未選択にする
                    item.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
            }
        }

        #region Private Method

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            // 文言変更
            this.Text = Resources.Video;

            // 入力種類、入力枚数分項目追加する
            this.DropDownItems.Add(Resources.Off);

            // Items are laid out as Off and then IN1 up to the input count with no gaps. This
            // layout is what lets position and channel number stand in for each other here and in
            // GetIndexInputVideo.
            int input = this.Product.Input();

            for (Int32 i = 1; i <= input; i++)
            {
                this.DropDownItems.Add(Resources.IN + i.ToString());
            }
        }

        /// <summary>
        /// イベントハンドルを設定する
        /// </summary>
        private void SetEventHandler()
        {
            // Clicking the parent sends whatever item is marked, and a sub-item click moves
            // the mark and sends it.
            this.Click += new EventHandler(this.ClickedContextMenu);

            // The cast assumes every drop-down item is a ToolStripMenuItem.
            foreach (ToolStripItem item in this.DropDownItems)
            {
                ((ToolStripMenuItem)item).Click += new EventHandler(this.InputVideoClick);
            }
        }

        #region EventMethod

        /// <summary>
        /// コンテキストメニュー時押下処理
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void ClickedContextMenu(object sender, EventArgs e)
        {
            // Gets the marked item's position, which is also its channel number, or -1 when
            // nothing is marked. It is passed to the updater ahead of the window number.
            var indexInput = this.GetIndexInputVideo();

            // インデックス入力チャンネルに更新コマンド送信
            this.UpdaterCreator.GetUpdater("CROSS_POINT,VIDEO")
                .Update(this.FDX2SeriesObject.ProductID, indexInput, this.WindowNumber);

            // WindowPictureBoxes.SelectedWindowがnullだった場合処理を行わない
            if (this.WindowPictureBoxes.SelectedWindow == null)
            {
                // The device has already been updated at this point, so only the redraw is skipped
                // when no window is selected.
                return;
            }

            // ウィンドウに対して表示更新の処理を行う
            this.WindowPictureBoxes.SelectedWindow.UpdateDisplay();
        }

        /// <summary>
        /// 入力ビデオ押下時処理
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void InputVideoClick(object sender, EventArgs e)
        {
            // 入力ビデオを押下されたら、すべてをチェックがはずれた状態にし
            // 押下されたもののみ有効の状態にする
            foreach (ToolStripMenuItem item in this.DropDownItems)
            {
                if (sender == item)
                {
                    // Indeterminate marks the selection; GetIndexInputVideo and UpdateInputVideo
                    // both test for that state rather than Checked.
                    item.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                }
                else
                {
                    item.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
            }

            // 選択された入力チャンネルを送信する
            this.ClickedContextMenu(sender, e);
        }

        /// <summary>
        /// 有効なアイテムのインデックスを取得する
        /// </summary>
        /// <returns>有効なアイテムのインデックス
        /// 取得できない場合は、-1</returns>
        private int GetIndexInputVideo()
        {
            // The first Indeterminate item wins. IndexOf on its owner's items gives its position,
            // for example 2 for IN2.
            foreach (ToolStripMenuItem item in this.DropDownItems)
            {
                // 有効ならば
                if (item.CheckState == System.Windows.Forms.CheckState.Indeterminate)
                {
                    // このアイテムであるインデックスを取得する
                    // インデックスは0始まり。先頭はオフの項目
                    return item.Owner.Items.IndexOf(item);
                }
            }

            // 有効なアイテムがひとつもない場合は、-1を返す
            return -1;
        }
        #endregion

        #endregion
    }
}
