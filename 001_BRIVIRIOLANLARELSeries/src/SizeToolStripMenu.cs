/*
 * Parent menu item that groups the quarter-size, full-size and border-adjusted-size items and
 * merges their SizeChanged events into its own. The constructor creates the three children, adds
 * them to the drop-down and hooks their events. Subscribe only hands the same window group on to
 * each child.
 */
using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// ウィンドウのサイズ・メニュー
    /// </summary>
    internal class SizeToolStripMenu : ToolStripMenuItem
    {
        /// <summary>
        /// サイズが変更された
        /// </summary>
        public event EventHandler SizeChanged;

        /// <summary>
        /// ウィンドウのメニュー（4分の1）
        /// </summary>
        private QuaterSizeToolStripMenu QuaterSizeToolStripMenu { get; set; }

        /// <summary>
        /// ウィンドウのメニュー（全画面）
        /// </summary>
        private FullSizeToolStripMenu FullSizeToolStripMenu { get; set; }

        /// <summary>
        /// ウィンドウのメニュー（ボーダー分調整）
        /// </summary>
        private AttachBorderSizeToolStripMenu AttachBorderSizeToolStripMenu { get; set; }


        /// <summary>
        /// ウィンドウのサイズメニューの初期化を行う
        /// </summary>
        public SizeToolStripMenu()
        {
            Initialize();
            // These hooks need Initialize to have run first, because the child properties are null
            // until it creates them.
            QuaterSizeToolStripMenu.SizeChanged += new EventHandler(RaiseSizeChanged);
            FullSizeToolStripMenu.SizeChanged += new EventHandler(RaiseSizeChanged);
            AttachBorderSizeToolStripMenu.SizeChanged += new EventHandler(RaiseSizeChanged);
        }

        /// <summary>
        /// 購読を開始する
        /// </summary>
        /// <param name="windowPictureBoxes">ウィンドウピクチャーボックスグループ</param>
        public void Subscribe(BRIVIRIO.MultiView.Controls.WindowPictureBoxGroup windowPictureBoxes)
        {
            // The quarter-size item attaches its click handler only during this call, so that item
            // does nothing on click until Subscribe has run.
            QuaterSizeToolStripMenu.Subscribe(windowPictureBoxes);
            FullSizeToolStripMenu.Subscribe(windowPictureBoxes);
            AttachBorderSizeToolStripMenu.Subscribe(windowPictureBoxes);
        }

        /// <summary>
        /// 初期化を行う
        /// </summary>
        private void Initialize()
        {
            Text = LANLAREL_Series_Multi.Properties.Resources.Size;

            QuaterSizeToolStripMenu = new QuaterSizeToolStripMenu();
            FullSizeToolStripMenu = new FullSizeToolStripMenu();
            AttachBorderSizeToolStripMenu = new AttachBorderSizeToolStripMenu();

            // The order of these Add calls is the order of the items in the drop-down: quarter,
            // full, then border-adjusted.
            DropDownItems.Add(QuaterSizeToolStripMenu);
            DropDownItems.Add(FullSizeToolStripMenu);
            DropDownItems.Add(AttachBorderSizeToolStripMenu);
        }

        /// <summary>
        /// サイズが変更されたイベントを発行する
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void RaiseSizeChanged(object sender, EventArgs e)
        {
            if (SizeChanged != null)
            {
                // The child's sender and event arguments are passed on unchanged. Listeners
                // therefore see the child item as the sender and, for the quarter-size item, the
                // window number it put in the arguments.
                SizeChanged(sender, e);
            }
        }
    }
}
