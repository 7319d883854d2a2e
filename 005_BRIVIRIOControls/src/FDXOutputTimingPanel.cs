/*
 * Keeps the output timing panel and a shared store in step in both directions. User edits on the
 * combo boxes, numeric boxes, colour boxes and HDCP radio buttons go through the private handlers
 * to matching setter calls on the FDXOutputTimingController that the constructor creates. In the
 * other direction, the public On…Changed methods take StoreEventArgs, silently drop any whose
 * SenderID does not name their item and this panel's Number, and write the value into the matching
 * control. Writing a different value into a control raises that control's own change event, so
 * each store update is also passed on to the controller. The two colour-change handlers are
 * attached only when the panel loads, so colour changes made before Load never reach the
 * controller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIRIO.Controls
{
    /// <summary>
    /// 出力タイミング設定パネルコントロール。
    /// </summary>
    public partial class FDXOutputTimingPanel : UserControl
    {
        /// <summary>
        /// 出力タイミング設定パネルのコントローラ。
        /// </summary>
        FDXOutputTimingController Controller { get; set; }

        /// <summary>
        /// 出力タイミング設定パネルの Controlインデックスを取得します。
        /// </summary>
        public int Number { get; private set; }

        /// <summary>
        /// 解像度状態変更時のイベントです。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>

        public void OnResolutionChanged(object sender, EventArgs e)
        {
            // Any EventArgs other than StoreEventArgs throws ArgumentException, so this handler
            // and the others like it may only be subscribed to events that raise StoreEventArgs.
            if (!(e is BRIVIRIOFlux.StoreEventArgs))
            {
                throw new ArgumentException();
            }

            BRIVIRIOFlux.StoreEventArgs eventArgs = (BRIVIRIOFlux.StoreEventArgs)e;

            // The expected ID joins the menu part, the item part and this panel's Number with
            // commas, ending in ",2" for panel 2. A mismatch returns quietly, which lets one
            // handler share a notification with other items and panels; only a wrong value type
            // throws.
            if (eventArgs.SenderID != ProductModelMenu.OutputTiming.ToString() + "," + OutputTimingMenu.OutputResolution.ToID() + "," + this.Number)
            {
                return;
            }

            if (!(eventArgs.Value is FDXResolution))
            {
                throw new ArgumentException();
            }

            FDXResolution value = (FDXResolution)eventArgs.Value;

            // The resolution is cast to Resolution, and its Value is used directly as the combo
            // index. Value 0 selects the first entry, and 0 to 25 cover the 26 entries. Any index
            // outside −1..25 makes SelectedIndex throw ArgumentOutOfRangeException. A changed
            // index raises SelectedIndexChanged, which calls SetResolution with the same number.
            this.cmbResolution.SelectedIndex = ((Resolution)value).Value;
        }

        /// <summary>
        /// 出力タイミング_アスペクト状態変更時のイベントです。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>

        public void OnOutputAspectChanged(object sender, EventArgs e)
        {
            if (!(e is BRIVIRIOFlux.StoreEventArgs))
            {
                throw new ArgumentException();
            }

            BRIVIRIOFlux.StoreEventArgs eventArgs = (BRIVIRIOFlux.StoreEventArgs)e;

            if (eventArgs.SenderID != ProductModelMenu.OutputTiming.ToID() + "," + OutputTimingMenu.Aspect.ToID() + "," + this.Number)
            {
                return;
            }

            if (!(eventArgs.Value is int))
            {
                throw new ArgumentException();
            }

            int value = (int)eventArgs.Value;

            // cmbAspect has six entries, so the value must lie from 0 to 5, or be −1 to clear the
            // selection. Index 0 is the entry that follows the output resolution's own aspect
            // ratio.
            this.cmbAspect.SelectedIndex = value;
        }

        /// <summary>
        /// テストパターン出力状態変更時のイベントです。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>

        public void OnTestPatternChanged(object sender, EventArgs e)
        {
            if (!(e is BRIVIRIOFlux.StoreEventArgs))
            {
                throw new ArgumentException();
            }

            BRIVIRIOFlux.StoreEventArgs eventArgs = (BRIVIRIOFlux.StoreEventArgs)e;

            if (eventArgs.SenderID != ProductModelMenu.OutputTiming.ToID() + "," + OutputTimingMenu.TestPattern.ToID() + "," + this.Number)
            {
                return;
            }

            if (!(eventArgs.Value is int))
            {
                throw new ArgumentException();
            }

            int value = (int)eventArgs.Value;

            // cmbPattern has ten entries, so the range is 0 to 9, where 0 is "Off" and 9 is
            // "256Step Gray"; other values throw from SelectedIndex.
            this.cmbPattern.SelectedIndex = value;
        }

        /// <summary>
        /// 出力タイミング_表示位置状態変更時のイベントです。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>

        public void OnOutputPositionChanged(object sender, EventArgs e)
        {
            if (!(e is BRIVIRIOFlux.StoreEventArgs))
            {
                throw new ArgumentException();
            }

            BRIVIRIOFlux.StoreEventArgs eventArgs = (BRIVIRIOFlux.StoreEventArgs)e;

            if (eventArgs.SenderID != ProductModelMenu.OutputTiming.ToID() + "," + OutputTimingMenu.OutputPosition.ToID() + "," + this.Number)
            {
                return;
            }

            if (!(eventArgs.Value is VideoPosition))
            {
                throw new ArgumentException();
            }

            VideoPosition value = (VideoPosition)eventArgs.Value;

            // Horizontal is applied first, and its ValueChanged handler reads NumPositionV while
            // it still holds the old vertical value. The controller can therefore get a mixed pair
            // (new H, old V) before the next line sends (new H, new V). Both boxes accept −400 to
            // 400 and throw ArgumentOutOfRangeException outside that range.
            this.NumPositionH.Value = (decimal)value.Horizontal;
            this.NumPositionV.Value = (decimal)value.Vertical;
        }

        /// <summary>
        /// 出力タイミング_サイズ状態変更時のイベントです。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>

        public void OnOutputSizeChanged(object sender, EventArgs e)
        {
            if (!(e is BRIVIRIOFlux.StoreEventArgs))
            {
                throw new ArgumentException();
            }

            BRIVIRIOFlux.StoreEventArgs eventArgs = (BRIVIRIOFlux.StoreEventArgs)e;

            if (eventArgs.SenderID != ProductModelMenu.OutputTiming.ToID() + "," + OutputTimingMenu.OutputSize.ToID() + "," + this.Number)
            {
                return;
            }

            if (!(eventArgs.Value is VideoSize))
            {
                throw new ArgumentException();
            }

            VideoSize value = (VideoSize)eventArgs.Value;

            // As with position, the horizontal write can send a mixed pair first. Both size boxes
            // accept only 20 to 400, so a store value of 10 throws ArgumentOutOfRangeException
            // here.
            this.NumSizeH.Value = (decimal)value.Horizontal;
            this.NumSizeV.Value = (decimal)value.Vertical;
        }

        /// <summary>
        /// 出力タイミング_ブランクカラー状態変更時のイベントです。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>

        public void OnBlankColorChanged(object sender, EventArgs e)
        {
            if (!(e is BRIVIRIOFlux.StoreEventArgs))
            {
                throw new ArgumentException();
            }

            BRIVIRIOFlux.StoreEventArgs eventArgs = (BRIVIRIOFlux.StoreEventArgs)e;

            if (eventArgs.SenderID != ProductModelMenu.OutputTiming.ToID() + "," + OutputTimingMenu.BlankColor.ToID() + "," + this.Number)
            {
                return;
            }

            if (!(eventArgs.Value is RGBColor))
            {
                throw new ArgumentException();
            }

            RGBColor value = (RGBColor)eventArgs.Value;

            // The three-argument FromArgb gives an opaque colour with alpha 255, and it throws
            // ArgumentException if any component lies outside 0–255. After Load, the new BackColor
            // raises BackColorChanged, which sends the colour to SetBlankColor.
            this.picBlankColor.BackColor = Color.FromArgb(value.Red, value.Green, value.Blue);
        }

        /// <summary>
        /// 出力タイミング_背景色の状態変更時のイベントです。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>

        public void OnBackgroundColorChanged(object sender, EventArgs e)
        {
            if (!(e is BRIVIRIOFlux.StoreEventArgs))
            {
                throw new ArgumentException();
            }

            BRIVIRIOFlux.StoreEventArgs eventArgs = (BRIVIRIOFlux.StoreEventArgs)e;

            if (eventArgs.SenderID != ProductModelMenu.OutputTiming.ToID() + "," + OutputTimingMenu.BackgoundColor.ToID() + "," + this.Number)
            {
                return;
            }

            if (!(eventArgs.Value is RGBColor))
            {
                throw new ArgumentException();
            }

            RGBColor value = (RGBColor)eventArgs.Value;

            // This works the same way as the blank colour. After Load, the change reaches
            // SetBackgroundColor through picBackgroundColor_BackColorChanged.
            this.picBackgroundColor.BackColor = Color.FromArgb(value.Red, value.Green, value.Blue);
        }

        /// <summary>
        /// 出力タイミング_コントラスト調整値の状態変更時のイベントです。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>

        public void OnContrastChanged(object sender, EventArgs e)
        {
            if (!(e is BRIVIRIOFlux.StoreEventArgs))
            {
                throw new ArgumentException();
            }

            BRIVIRIOFlux.StoreEventArgs eventArgs = (BRIVIRIOFlux.StoreEventArgs)e;

            if (eventArgs.SenderID != ProductModelMenu.OutputTiming.ToID() + "," + OutputTimingMenu.OutputContrast.ToID() + "," + this.Number)
            {
                return;
            }

            if (!(eventArgs.Value is int))
            {
                throw new ArgumentException();
            }

            int value = (int)eventArgs.Value;

            // numContrast keeps its default Minimum of 0 and has a Maximum of 200. The int is
            // widened to decimal, and any value outside 0–200 throws ArgumentOutOfRangeException.
            this.numContrast.Value = value;
        }

        /// <summary>
        /// 出力タイミング_ブライトネス調整値の状態変更時のイベントです。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>

        public void OnBrightnessChanged(object sender, EventArgs e)
        {
            if (!(e is BRIVIRIOFlux.StoreEventArgs))
            {
                throw new ArgumentException();
            }

            BRIVIRIOFlux.StoreEventArgs eventArgs = (BRIVIRIOFlux.StoreEventArgs)e;

            if (eventArgs.SenderID != ProductModelMenu.OutputTiming.ToID() + "," + OutputTimingMenu.OutputBrightness.ToID() + "," + this.Number)
            {
                return;
            }

            if (!(eventArgs.Value is int))
            {
                throw new ArgumentException();
            }

            int value = (int)eventArgs.Value;

            // The range is the same 0 to 200 as contrast; a changed value raises ValueChanged and
            // calls SetBrightness.
            this.NumBrightness.Value = value;
        }

        /// <summary>
        /// 出力タイミング_フェードイン・アウトの状態変更時のイベントです。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>

        public void OnFadeOutInChanged(object sender, EventArgs e)
        {
            if (!(e is BRIVIRIOFlux.StoreEventArgs))
            {
                throw new ArgumentException();
            }

            BRIVIRIOFlux.StoreEventArgs eventArgs = (BRIVIRIOFlux.StoreEventArgs)e;

            if (eventArgs.SenderID != ProductModelMenu.OutputTiming.ToID() + "," + OutputTimingMenu.FadeOutIn.ToID() + "," + this.Number)
            {
                return;
            }

            if (!(eventArgs.Value is int))
            {
                throw new ArgumentException();
            }

            int value = (int)eventArgs.Value;

            // There are two entries: 0 is "Off" and 1 is "On". Any other value except −1 throws
            // from SelectedIndex.
            this.CmbFadeOutIn.SelectedIndex = value;
        }

        /// <summary>
        /// 出力タイミング_HDCP出力の状態変更時のイベントです。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>

        public void OnHDCPOutputChanged(object sender, EventArgs e)
        {
            if (!(e is BRIVIRIOFlux.StoreEventArgs))
            {
                throw new ArgumentException();
            }

            BRIVIRIOFlux.StoreEventArgs eventArgs = (BRIVIRIOFlux.StoreEventArgs)e;

            if (eventArgs.SenderID != ProductModelMenu.OutputTiming.ToID() + "," + OutputTimingMenu.HDCPOutput.ToID() + "," + this.Number)
            {
                return;
            }

            if (!(eventArgs.Value is int))
            {
                throw new ArgumentException();
            }

            // 0 selects RadioAuto and 1 selects RadioInputOnly. Any other number throws, even
            // though the SenderID already matched.
            switch ((int)eventArgs.Value)
            {
                case 0:
                    // Both buttons share grpOutputHDCP, so checking one unchecks the other. Either
                    // way RadioAuto.CheckedChanged fires, sending true for 0 and false for 1 to
                    // SetHDCPOutput.
                    this.RadioAuto.Checked = true;

                    break;

                case 1:
                    this.RadioInputOnly.Checked = true;

                    break;

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// 内蔵コンストラクタ。
        /// </summary>
        public FDXOutputTimingPanel()
        {
            // InitializeComponent sets each numeric Value before it attaches that box's
            // ValueChanged handler, and it sets no combo index. As a result, no handler runs while
            // Controller is still null.
            InitializeComponent();

            //コントローラのインスタンスを生成
            this.Controller = new FDXOutputTimingController(this);

        }

        private void PanelOutputTiming_Load(object sender, EventArgs e)
        {
            // The colour handlers are attached here rather than in the designer, so colour changes
            // made before the first Load are not forwarded.
            AddEventHandler();
        }

        /// <summary>
        /// コントロールにイベントを追加します。
        /// </summary>
        private void AddEventHandler()
        {
            // These handlers fire for colours picked in the dialog and for colours pushed in by
            // OnBlankColorChanged and OnBackgroundColorChanged, so both paths end at the
            // controller.
            this.picBlankColor.BackColorChanged += new EventHandler(this.picBlankColor_BackColorChanged);
            this.picBackgroundColor.BackColorChanged += new EventHandler(this.picBackgroundColor_BackColorChanged);    
        }

        #region "出力タイミング"

        /// <summary>
        /// 出力解像度。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>
        private void cmbResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The raw index is passed on, including −1 if the selection is ever cleared; the
            // mapping to a resolution is left to the controller.
            this.Controller.SetResolution(this.cmbResolution.SelectedIndex);
        }

        /// <summary>
        /// シンク機器アスペクト比。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>
        private void cmbAspect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is passed unchanged, with 0 to 5 matching the six aspect entries.
            this.Controller.SetOutputAspect(this.cmbAspect.SelectedIndex);
        }

        /// <summary>
        /// テストパターン出力。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>
        private void cmbPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is passed unchanged, with 0 meaning no test pattern.
            this.Controller.SetTestPattern(this.cmbPattern.SelectedIndex);
        }

        /// <summary>
        /// 水平表示倍率。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>
        private void NumSizeH_ValueChanged(object sender, EventArgs e)
        {
            // Both size handlers send the full pair, so the controller always gets both axes
            // together. The int cast truncates the one-decimal value: 100.7 becomes 100 and 99.9
            // becomes 99, so any 0.1 step between 100.0 and 100.9 reaches the controller as 100.
            this.Controller.SetOutputSize((int)this.NumSizeH.Value, (int)this.NumSizeV.Value);
        }

        /// <summary>
        /// 垂直表示倍率。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>
        private void NumSizeV_ValueChanged(object sender, EventArgs e)
        {
            // This uses the same pair and the same truncation as the horizontal handler, so only
            // whole-number changes in either box alter what the controller sees.
            this.Controller.SetOutputSize((int)this.NumSizeH.Value, (int)this.NumSizeV.Value);
        }

        /// <summary>
        /// 水平表示位置。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>
        private void NumPositionH_ValueChanged(object sender, EventArgs e)
        {
            // The cast truncates toward zero, so −12.5 is sent as −12 and both 0.9 and −0.9 are
            // sent as 0.
            this.Controller.SetOutputPosition((int)this.NumPositionH.Value, (int)this.NumPositionV.Value);
        }

        /// <summary>
        /// 垂直表示位置。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>
        private void NumPositionV_ValueChanged(object sender, EventArgs e)
        {
            this.Controller.SetOutputPosition((int)this.NumPositionH.Value, (int)this.NumPositionV.Value);
        }

        /// <summary>
        /// ブランクカラー色設定ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMaskColor_Click(object sender, EventArgs e)
        {
            // colorDialog1 is shared by both colour buttons and is not preset from the box, so it
            // opens on the colour it last returned for either button. Cancel leaves the box
            // unchanged and sends nothing to the controller.
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.picBlankColor.BackColor = this.colorDialog1.Color;
            }
        }

        /// <summary>
        /// バックグラウンドカラー色設定ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBackColor_Click(object sender, EventArgs e)
        {
            // This uses the same shared dialog as the blank colour. Only OK changes
            // picBackgroundColor, and it reaches the controller through its BackColorChanged
            // handler.
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.picBackgroundColor.BackColor = this.colorDialog1.Color;
            }

        }

        /// <summary>
        /// ブランクカラー色を変更します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picBlankColor_BackColorChanged(object sender, EventArgs e)
        {
            // The panel does not check the colour itself; it hands the Color as shown in the box
            // to the controller.
            this.Controller.SetBlankColor(this.picBlankColor.BackColor);
        }

        /// <summary>
        /// バックグラウンドカラー色を変更します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picBackgroundColor_BackColorChanged(object sender, EventArgs e)
        {
            this.Controller.SetBackgroundColor(this.picBackgroundColor.BackColor);
        }

        /// <summary>
        /// コントラスト調整値。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>
        private void numContrast_ValueChanged(object sender, EventArgs e)
        {
            // numContrast has no decimal places, so the int cast loses no fraction here.
            this.Controller.SetContrast((int)this.numContrast.Value);
        }

        /// <summary>
        /// ブライトネス調整値。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>
        private void NumBrightness_ValueChanged(object sender, EventArgs e)
        {
            // Like contrast, this is a whole-number box from 0 to 200, so the cast is exact.
            this.Controller.SetBrightness((int)this.NumBrightness.Value);
        }

        /// <summary>
        /// フェードイン/フェードアウト。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>
        private void CmbFadeOutIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 0 is "Off" and 1 is "On"; the index is passed unchanged.
            this.Controller.SetFadeOutIn(this.CmbFadeOutIn.SelectedIndex);
        }

        /// <summary>
        /// HDCP出力。
        /// </summary>。
        /// <param name="sender"> 型 オブジェクト</param>
        /// <param name="e"> 型　イベント:パラメータ </param>
        private void RadioAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Only RadioAuto has a handler. True means auto, and false arrives when RadioInputOnly
            // is chosen, because that unchecks RadioAuto.
            this.Controller.SetHDCPOutput(this.RadioAuto.Checked);
        }
        #endregion


    }
}
