/*
 * Provides a context-menu item that lets the user recolor the selected window's border. It reads
 * the current border color from the model's settings, preloads a color dialog with it, and on OK
 * writes the chosen color back and redraws every window. Subscribe supplies the model object and
 * window group, builds the query and updater creators from that model, and then attaches the click
 * handler, so it must run before the item is used. With no window selected a click does nothing,
 * and cancelling the dialog leaves both the setting and the display unchanged.
 */
using LANLAREL_Series_Multi.Properties;
using BRIVIRIO.MultiView;
using BRIVIRIO.MultiView.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// ウィンドウの枠の色を変更する機能のためのコントロールのクラスです。
    /// </summary>
    class BorderColorMenu : ToolStripMenuItem
    {
        /// <summary>
        /// 色設定ダイアログ
        /// </summary>
        private ColorDialog colorDialog1;

        /// <summary>
        /// ウィンドウ描画領域の管理
        /// </summary>
        private WindowPictureBoxGroup WindowPictureBoxes { get; set; }

        /// <summary>
        /// 選択中の対象機種オブジェクト。
        /// </summary>
        private FDX2SeriesObject FDX2SeriesObject { get; set; }


        /// <summary>
        /// 設定取得コントローラ
        /// </summary>
        private ProductModelSettingQueryCreator QueryCreator { get; set; }
        /// <summary>
        /// 設定更新コントローラ
        /// </summary>
        private ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }

        /// <summary>
        /// 対象のウィンドウ番号です。
        /// </summary>
        public int WindowNumber
        {
            get
            {
                if (this.WindowPictureBoxes.SelectedWindow == null)
                {
                    // Defaults to window 1 when nothing is selected; the click path returns before
                    // reading this in that case.
                    return 1;
                }
                return this.WindowPictureBoxes.SelectedWindow.WindowNumber;
            }
        }

        /// <summary>
        /// 生成
        /// </summary>
        public BorderColorMenu()
        {
            this.Initialize();
            // One dialog instance is kept and reused for every click rather than created per
            // click.
            this.colorDialog1 = new ColorDialog();
        }

        /// <summary>
        /// このクラスを以下のクラスに登録します。
        /// </summary>
        /// <param name="fdx2SeriesObject">選択中の対象機種オブジェクト</param>
        /// <param name="windowPictureBoxes">ウィンドウ管理クラス</param>
        public void Subscribe(FDX2SeriesObject fdx2SeriesObject, WindowPictureBoxGroup windowPictureBoxes)
        {
            this.FDX2SeriesObject = fdx2SeriesObject;
            this.WindowPictureBoxes = windowPictureBoxes;

            this.QueryCreator = new ProductModelSettingQueryCreator(fdx2SeriesObject);
            this.UpdaterCreator = new ProductModelSettingUpdaterCreator(fdx2SeriesObject);

            // The handler is attached last, so a click can only run once the creators and window
            // group above are in place; calling Subscribe again would add a second handler.
            this.SetEventHandler();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            this.Text = Resources.BorderColor;
        }

        /// <summary>
        /// イベントハンドラを登録します。
        /// </summary>
        private void SetEventHandler()
        {
            this.Click += new EventHandler(this.ClickedContextMenu);
        }

        /// <summary>
        /// ウィンドウの枠の色を変更する機能のイベントハンドラです。
        /// </summary>
        /// <param name="sender">左クリックされたメニュー</param>
        /// <param name="e"></param>
        private void ClickedContextMenu(object sender, EventArgs e)
        {
            this.SetBorderColorToWindow();
        }

        /// <summary>
        /// ウィンドウの枠の色を変更する機能の処理です。
        /// </summary>
        private void SetBorderColorToWindow()
        {
            if (this.WindowPictureBoxes.SelectedWindow == null)
            {
                return;
            }

            //現在の枠の色をダイアログに反映する
            RGBColor currentColor = (RGBColor)QueryCreator.GetQuery("MULTI_WINDOW,BORDER_COLOR")
                .GetValue(FDX2SeriesObject.ProductID, WindowNumber, 0);
            // Color.FromArgb with three arguments builds an opaque color and throws if any
            // component is outside 0 to 255, so the stored channels must lie in that range.
            int red = currentColor.Red, green = currentColor.Green, blue = currentColor.Blue;
            this.colorDialog1.Color = Color.FromArgb(red, green, blue);

            //枠の色を選んだ場合、選んだ色を反映する
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // Only the R, G and B bytes are kept, so any alpha from the dialog is dropped; the
                // write uses the same setting key as the read above.
                RGBColor newColor = new RGBColor(
                    this.colorDialog1.Color.R,
                    this.colorDialog1.Color.G,
                    this.colorDialog1.Color.B);
                UpdaterCreator.GetUpdater("MULTI_WINDOW,BORDER_COLOR").
                Update(FDX2SeriesObject.ProductID, WindowNumber, newColor);
                // Redraws all windows rather than just the selected one, so the display reflects
                // the newly written setting.
                this.WindowPictureBoxes.UpdateDisplayWindowALL();
            }
        }

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // colorDialog1
            // 
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
        }
    }
}
