/*
 * Top-level Channel Select menu item that owns a single InputVideoAndAudioChannelToolStripMenu
 * child. It creates and adds the child in its constructor, passes Subscribe and UpdateItem
 * straight through to it, and re-raises the child's InputChannelChanged as its own event, so
 * owners deal only with this item. Subscribe must be called before UpdateItem, because the child
 * receives its device object, window group and query creators only in Subscribe.
 */
using System;
using System.Windows.Forms;
using BRIVIRIO.MultiView;
using BRIVIRIO.MultiView.Controls;
using LANLAREL_Series_Multi.Properties;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// 入力チャンネルのコンテキストメニュークラス
    /// </summary>
    internal class InputChannelToolStripMenu : ToolStripMenuItem
    {
        #region Propertys

        /// <summary>
        /// 入力ビデオ＆オーディオチャンネルクラス
        /// </summary>
        private InputVideoAndAudioChannelToolStripMenu InputVideoAndAudioChannelToolStripMenu { get; set; }

        #endregion

        #region Event

        /// <summary>
        /// 入力チャンネル変更時イベント
        /// </summary>
        public event EventHandler InputChannelChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public InputChannelToolStripMenu()
        {
            // 初期化処理
            this.Initialize();

            // 入力チャンネル変更時の処理を行う
            this.InputVideoAndAudioChannelToolStripMenu.InputChannelChanged += this.RaiseInputChannelChanged;
        }

        #endregion

        /// <summary>
        /// サブスクライブ
        /// </summary>
        /// <example>
        /// InputChannelToolStripMenu inputChannelToolStripMenu = new InputChannelToolStripMenu();
        /// inputChannelToolStripMenu.Subscribe(fdx2SeriesObject, this.WindowPictureBoxes);
        /// </example>
        /// <param name="fdx2SeriesObject">LANLAREL-C2612オブジェクト</param>
        /// <param name="windowPictureBoxes">ウィンドウピクチャーボックスクラス</param>
        public void Subscribe(FDX2SeriesObject fdx2SeriesObject, WindowPictureBoxGroup windowPictureBoxes)
        {
            // 入力ビデオ＆オーディオチャンネルのSubscribe処理を行う
            this.InputVideoAndAudioChannelToolStripMenu.Subscribe(fdx2SeriesObject, windowPictureBoxes);
        }

        /// <summary>
        /// コンテキストメニューの更新処理
        /// </summary>
        public void UpdateItem()
        {
            // 入力ビデオ＆オーディオチャンネルメニュー更新処理を行う
            this.InputVideoAndAudioChannelToolStripMenu.UpdateInputVideoAndAudio();
        }

        #region Private Method

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            // 文言変更
            this.Text = Resources.ChannelSelect;

            // 入力ビデオ＆オーディオチャンネルを初期化する
            this.InputVideoAndAudioChannelToolStripMenu = new InputVideoAndAudioChannelToolStripMenu();

            // 入力ビデオ＆オーディオチャンネルをドロップダウンメニューに追加する
            this.DropDownItems.Add(this.InputVideoAndAudioChannelToolStripMenu);
        }

        /// <summary>
        /// 入力チャンネルの変更
        /// </summary>
        private void RaiseInputChannelChanged(object sender, EventArgs e)
        {
            // The event field is null while nobody has subscribed, so it is checked before
            // invoking.
            if (this.InputChannelChanged != null)
            {
                // The child's sender and arguments are passed on unchanged. Handlers therefore see
                // the child item as sender and receive the window number inside a
                // WindowPictureBoxToolStripMenuItemEventArgs.
                this.InputChannelChanged(sender, e);
            }
        }

        #endregion
    }
}
