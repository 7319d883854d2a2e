/*
 * Context menu item that asks a WindowPriorityUpdater to send the selected window to the back of
 * its output. Subscribe stores the window group, the updater and the panel that supplies the
 * current output number, then attaches the click handler. The click turns the selected window's
 * number into a position counted from that output before calling the updater.
 */
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// 最背面でウィンドウを表示するメニュー
    /// </summary>
    internal class SendToBackToolStripMenu : ToolStripMenuItem
    {
        /// <summary>
        /// ウィンドウピクチャーボックスグループ
        /// </summary>
        private BRIVIRIO.MultiView.Controls.WindowPictureBoxGroup WindowPictureBoxes { get; set; }

        /// <summary>
        /// ウィンドウプライオリティの更新を行うオブジェクト
        /// </summary>
        private WindowPriorityUpdater WindowPriorityUpdater { get; set; }

        /// <summary>
        /// ＯＳＤボードの再生画像・出力ボタン群
        /// </summary>
        private CombinationVideoPanel CombinationVideoPanel { get; set; }


        /// <summary>
        /// 出力
        /// </summary>
        public int Output
        {
            get
            {
                // Without a panel the output is 0, which also shifts the window number computed in
                // SendToBackWindow by one.
                if (CombinationVideoPanel == null)
                {
                    return 0;
                }

                return CombinationVideoPanel.OutputNumber;
            }
        }

        /// <summary>
        /// ウィンドウ最背面移動を行うメニューの初期化を行う
        /// </summary>
        public SendToBackToolStripMenu()
        {
            Initialize();
        }

        /// <summary>
        /// 購読を開始する
        /// </summary>
        /// <param name="windowPictureBoxes">ウィンドウピクチャーボックス</param>
        /// <param name="windowPriorityUpdater">ウィンドウプライオリティの更新を行うオブジェクト</param>
        /// <param name="combinationVideoPanel">ＯＳＤボードの再生画像・出力ボタン群</param>
        public void Subscribe(BRIVIRIO.MultiView.Controls.WindowPictureBoxGroup windowPictureBoxes, WindowPriorityUpdater windowPriorityUpdater, CombinationVideoPanel combinationVideoPanel)
        {
            WindowPictureBoxes = windowPictureBoxes;
            WindowPriorityUpdater = windowPriorityUpdater;
            CombinationVideoPanel = combinationVideoPanel;
            SetEventHandler();
        }

        /// <summary>
        /// 初期化を行う
        /// </summary>
        private void Initialize()
        {
            Text = LANLAREL_Series_Multi.Properties.Resources.SendToBack;
        }

        /// <summary>
        /// イベントハンドラのセットを行う
        /// </summary>
        private void SetEventHandler()
        {
            Click += new System.EventHandler(ClickedContextMenu);
        }

        /// <summary>
        /// コンテキストメニューがクリックされた
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void ClickedContextMenu(object sender, System.EventArgs e)
        {
            SendToBackWindow();
        }

        /// <summary>
        /// ウィンドウを最背面に移動する
        /// </summary>
        private void SendToBackWindow()
        {
            // With no selection the click does nothing, and the updater is not called.
            if (WindowPictureBoxes.SelectedWindow == null)
            {
                return;
            }

            // This converts the window number into a position counted from the output. Window 6 on
            // output 5 gives 6 - 5 + 1 = 2, and with Output at 0, window 6 gives 7.
            int windowNumber = WindowPictureBoxes.SelectedWindow.WindowNumber - Output + 1;

            // Output is read again here, and both reads come from the panel's OutputNumber at
            // click time.
            WindowPriorityUpdater.SendToBackWindow(Output, windowNumber);
        }
    }
}
