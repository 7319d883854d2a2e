/*
 * Builds the video-and-audio channel drop-down for the selected window: an Off entry plus one IN
 * entry for each input slot that has a board. It marks the channel the device reports and sends
 * the user's choice back to the device. Nothing is built in the constructor; Subscribe stores the
 * device object, reads the model and creates the query and updater creators, and only then builds
 * the items and hooks their clicks. Items are matched to channel numbers by their text through
 * GetValidInputPairs, so an item's channel number and its position in the list can differ. After
 * each send, InputChannelChanged is raised and the selected window redraws.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BRIVIRIO.MultiView;
using BRIVIRIO.MultiView.Controls;
using LANLAREL_Series_Multi.Properties;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// 入力ビデオ＆オーディオチャンネルクラス
    /// </summary>
    internal class InputVideoAndAudioChannelToolStripMenu : ToolStripMenuItem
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

        #endregion

        #region Event

        /// <summary>
        /// 入力チャンネル変更時イベント
        /// </summary>
        public event EventHandler InputChannelChanged;

        #endregion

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
                    // With no selected window, queries and updates target window 1.
                    return 1;
                }

                return this.WindowPictureBoxes.SelectedWindow.WindowNumber;
            }
        }

        #region Constructor

        /// <summary>
        /// constructor
        /// </summary>
        public InputVideoAndAudioChannelToolStripMenu()
        {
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
            this.WindowPictureBoxes = windowPictureBoxes;
            // Product, QueryCreator and the device object must all be set before Initialize runs.
            // GetValidInputPairs reads the input count from Product and checks boards through
            // QueryCreator.
            this.Product = fdx2SeriesObject.Version.Model;
            this.QueryCreator = new ProductModelSettingQueryCreator(fdx2SeriesObject);
            this.UpdaterCreator = new ProductModelSettingUpdaterCreator(fdx2SeriesObject);

            // 初期化処理
            this.Initialize();

            // イベントハンドルを設定する
            this.SetEventHandler();
        }

        /// <summary>
        /// コンテキストメニュー更新時の処理
        /// </summary>
        public void UpdateInputVideoAndAudio()
        {
            // The device value is an input channel number, so it is mapped to its display text
            // and compared with the item texts; for example, with boards only in slots 1 and 3,
            // item 2 is IN3.
            var selectedInput = (Int32)this.QueryCreator.GetQuery("CROSS_POINT,VIDEO").GetValue(this.FDX2SeriesObject.ProductID, this.WindowNumber, 0);
            // When the reported channel has no entry, such as a channel whose slot has no board,
            // FirstOrDefault returns a default pair with a null Value. selectedText is then null
            // and every item ends up unchecked.
            var selectedText = this.GetValidInputPairs().FirstOrDefault(p => p.Key == selectedInput).Value;

            for (int i = 0; i <= this.DropDownItems.Count - 1; i++)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)this.DropDownItems[i];

                if (selectedText != null && item.Text == selectedText)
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

            // Items are added in pair order, so the list starts with Off, followed by the IN
            // entries in ascending channel order.
            foreach (var pair in this.GetValidInputPairs())
            {
                this.DropDownItems.Add(pair.Value);
            }
        }

        /// <summary>
        /// イベントハンドルを設定する
        /// </summary>
        private void SetEventHandler()
        {
            foreach (ToolStripItem item in this.DropDownItems)
            {
                // クリック時に、インデックスを取得し、そのインデックスのデバイスに更新をかける
                item.Click += new EventHandler(this.InputVideoVideoAndAudioClick);
                // Handlers run in the order they were subscribed. The mark therefore moves first,
                // and ClickedContextMenu then reads the newly marked item; swapping these two
                // lines would send the previous selection.
                item.Click += new EventHandler(this.ClickedContextMenu);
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
            // Gets the channel key of the marked item: 0 for Off, or -1 when no item is marked.
            // This key is passed to the updater ahead of the window number.
            var indexInput = this.GetIndexInputVideoAndAudio();

            // インデックス入力チャンネルに更新コマンド送信
            this.UpdaterCreator.GetUpdater("CROSS_POINT,VIDEO")
                .Update(this.FDX2SeriesObject.ProductID, indexInput, this.WindowNumber);

            // 入力チャンネルの変更
            this.InputChannelChanged?.Invoke(this, new WindowPictureBoxToolStripMenuItemEventArgs(this.WindowNumber));

            // WindowPictureBoxes.SelectedWindowがnullだった場合処理を行わない
            if (this.WindowPictureBoxes.SelectedWindow == null)
            {
                // The device update and the InputChannelChanged event have already happened at
                // this point, so only the redraw is skipped when no window is selected.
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
        private void InputVideoVideoAndAudioClick(object sender, EventArgs e)
        {
            // 入力ビデオを押下されたら、すべてをチェックがはずれた状態にし
            // 押下されたもののみ有効の状態にする
            foreach (ToolStripMenuItem item in this.DropDownItems)
            {
                if (sender == item)
                {
                    // This menu treats Indeterminate, not Checked, as the selected state, and
                    // GetIndexInputVideoAndAudio and UpdateInputVideoAndAudio both look for it.
                    item.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                }
                else
                {
                    item.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// 有効なアイテムのインデックスを取得する
        /// </summary>
        /// <returns>有効なアイテムのインデックス
        /// 取得できない場合は、-1</returns>
        private int GetIndexInputVideoAndAudio()
        {
            // The pairs are rebuilt on every call, so the lookup uses the boards the validator
            // sees now rather than those present when the items were created.
            var validInputPairs = this.GetValidInputPairs();

            foreach (ToolStripMenuItem item in this.DropDownItems)
            {
                // チェックがついているならば
                if (item.CheckState == System.Windows.Forms.CheckState.Indeterminate)
                {
                    // 該当するインデックスを探す
                    var pair = validInputPairs.First(p => p.Value == item.Text);
                    // The key is returned, not the item's position. For example, a marked item
                    // reading IN2 yields 2 wherever it sits, and Off yields 0. First throws
                    // InvalidOperationException if no pair carries the item's text.
                    return pair.Key;
                }
            }

            // 有効なアイテムがひとつもない場合は、-1を返す
            return -1;
        }

        /// <summary>
        /// 表示用のリストを作成する
        /// </summary>
        /// <returns>[Key 入力チャンネルインデックス, Value 表示文字列]のペアリストを返す</returns>
        private List<KeyValuePair<int, string>> GetValidInputPairs()
        {
            // Input() gives the model's total slot count. Slots without a board are dropped below,
            // so the list can hold fewer than inputCount + 1 entries.
            var inputCount = this.Product.Input();
            var validPairs = new List<KeyValuePair<int, string>>();

            // The validator checks board presence across all of the device's unit IDs through the
            // same query creator, so QueryCreator must already be set.
            var boardValidater = new BoardValidater(this.FDX2SeriesObject.UnitIDs.ToList(), this.QueryCreator);

            // ペアを作成する
            validPairs.Add(new KeyValuePair<int, string>(0, Resources.Off));

            // 入力チャンネルを作る
            validPairs.AddRange(Enumerable.Range(1, inputCount)
                // 入力ボードが実装されているチャンネルのみ
                .Where(s => boardValidater.HasInputSlotBoard(s))
                .Select(input => new KeyValuePair<int, string>(input, Resources.IN + input.ToString())).ToList());

            // With an input count of 4 and boards only in slots 2 and 4, the result is (0, Off),
            // (2, IN2), (4, IN4).
            return validPairs;
        }
        #endregion

        #endregion
    }
}
