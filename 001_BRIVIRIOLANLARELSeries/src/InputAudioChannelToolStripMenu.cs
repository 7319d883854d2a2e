using System;
using System.Windows.Forms;
using BRIVIRIO.MultiView;
using BRIVIRIO.MultiView.Controls;
using LANLAREL_Series_Multi.Properties;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// コンテキストメニューの入力ビデオ＆オーディオチャンネルクラス
    /// </summary>
    internal class InputAudioChannelToolStripMenu : ToolStripMenuItem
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
            // Falls back to window 1 when nothing is selected, so device queries and updates still
            // get a valid window number.
            get
            {
                // WindowPictureBoxes.SelectedWindowがnullだった場合は、1を返す
                if (this.WindowPictureBoxes.SelectedWindow == null)
                {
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
        public InputAudioChannelToolStripMenu()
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
        /// <param name="multiViewSettingQuery">設定クエリインターフェース</param>
        /// <param name="product">製品情報クラス</param>
        public void Subscribe(FDX2SeriesObject fdx2SeriesObject, WindowPictureBoxGroup windowPictureBoxes, IMultiViewSettingQuery multiViewSettingQuery, ProductModel product)
        {
            // パラメータを保存する
            this.FDX2SeriesObject = fdx2SeriesObject;
            // QueryCreator and UpdaterCreator are not assigned here, and multiViewSettingQuery is
            // not stored, so the update and click paths depend on them having been set elsewhere.
            this.WindowPictureBoxes = windowPictureBoxes;
            this.Product = product;
            this.DropDownItems.Clear();
            this.Initialize();

            // イベントハンドルを設定する
            this.SetEventHandler();
        }

        /// <summary>
        /// コンテキストメニューの入力オーディオ更新処理
        /// </summary>
        public void UpdateInputAudio()
        {
            // The device value is the position of the menu item to mark: 0 is the Off item and n
            // is "IN n".
            var audioChannel = (Int32)QueryCreator.GetQuery("CROSS_POINT,AUDIO")
                .GetValue(this.FDX2SeriesObject.ProductID, this.WindowNumber, 0);

            // Every item is rewritten, so at most one item is left marked even if the previous
            // mark came from a click.
            for (Int32 i = 0; i <= this.DropDownItems.Count - 1; i++)
            {
                // The cast assumes every drop-down item is a ToolStripMenuItem, which holds
                // because Initialize adds only text items.
                ToolStripMenuItem item = (ToolStripMenuItem)this.DropDownItems[i];

                // If the value is -1 or beyond the last item, no item matches and all are left
                // unchecked.
                if (i == audioChannel)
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
            this.Text = Resources.VideoAndAudio;

            // 入力種類、入力枚数分項目追加する
            this.DropDownItems.Add(Resources.Off);

            // The constructor calls this before Subscribe has stored Product, so with the default
            // model; Subscribe clears the items and calls it again with the unit's model.
            int input = this.Product.Input();

            for (Int32 i = 1; i <= input; i++)
            {
                // Item index i matches input channel i because Off takes index 0; for example,
                // with 4 inputs the items are Off, IN1 to IN4 at indexes 0 to 4.
                this.DropDownItems.Add(Resources.IN + i.ToString());
            }
        }

        /// <summary>
        /// イベントハンドルを設定する
        /// </summary>
        private void SetEventHandler()
        {
            // A click on this parent item sends the currently marked channel to the device, and
            // the drop-down item handlers move the mark and send it.
            this.Click += new EventHandler(this.ClickedContextMenu);

            // Handlers attach only to items that exist now, so items added later will not respond
            // to clicks.
            foreach (ToolStripItem item in this.DropDownItems)
            {
                ((ToolStripMenuItem)item).Click += new EventHandler(this.InputAudioClick);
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
            // インデックス入力オーディオチャンネルを取得する
            int inputAudio = this.GetIndexInputAudio();

            // インデックス入力オーディオチャンネルに更新コマンド送信
            this.UpdaterCreator.GetUpdater("CROSS_POINT,AUDIO")
                .Update(this.FDX2SeriesObject.ProductID, this.WindowNumber, inputAudio);

            // WindowPictureBoxes.SelectedWindowがnullだった場合処理を行わない
            if (this.WindowPictureBoxes.SelectedWindow == null)
            {
                // The update is sent before this check, so the device is written even when no
                // window is selected; only the display refresh is skipped.
                return;
            }

            // ウィンドウに対して表示更新の処理を行う
            this.WindowPictureBoxes.SelectedWindow.UpdateDisplay();
        }

        /// <summary>
        /// 入力オーディオ押下時処理
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void InputAudioClick(object sender, EventArgs e)
        {
            // 入力オーディオを押下されたら、すべてをチェックがはずれた状態にし
            // 押下されたもののみ有効の状態にする
            foreach (ToolStripMenuItem item in this.DropDownItems)
            {
                // Indeterminate, not Checked, marks the chosen item, and GetIndexInputAudio looks
                // for that state.
                if (sender == item)
                {
                    item.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                }
                else
                {
                    item.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
            }

            // 選択された入力オーディオチャンネルを送信する
            this.ClickedContextMenu(sender, e);
        }

        /// <summary>
        /// 有効なアイテムのインデックスを取得する
        /// </summary>
        /// <returns>有効なアイテムのインデックス
        /// 取得できない場合は、-1</returns>
        private int GetIndexInputAudio()
        {
            // Returns the first Indeterminate item's index, with Off at 0; -1 is returned and
            // passed to the device if nothing is marked.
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
