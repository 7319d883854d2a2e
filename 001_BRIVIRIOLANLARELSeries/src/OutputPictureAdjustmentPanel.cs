/*
 * Panel for the output brightness, per-channel contrast and gamma of one numbered setting across
 * the selected display units. Subscribe builds the controller, query creator and board validator,
 * then loads the stored values into the spin boxes; changing Number reloads them for that number.
 * Each spin box change is sent to the controller at once, and loads detach those handlers so that
 * filling in values does not send them back. A load is skipped when the validator reports no scan
 * converter slot board for the current number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class OutputPictureAdjustmentPanel : UserControl, IChannelSettingPanel, IGettableStatus, IUpdatableDisplay, IVideoWallConfiguratorObserverable
    {
        #region プロパティ
        private FDX2SeriesOutputPictureAdjustmentController Controller { get; set; } = null;
        private IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; } = null;
        private ProductModelSettingQueryCreator ProductModelSettingQueryCreator { get; set; } = null;
        /// <summary>
        /// Starts at 1 until Number is set.
        /// </summary>
        private Int32 _Number { get; set; } = 1;
        private BoardValidater BoardValidater { get; set; } = null;

        public Int32 Number
        {
            get { return this._Number; }
            // Assigning reloads the controls for the new number, which needs Subscribe to have run
            // first.
            set { this._Number = value; this.UpdateDisplay(); }
        }
        #endregion

        #region 構築・破棄
        public OutputPictureAdjustmentPanel()
        {
            InitializeComponent();
        }
        #endregion

        #region パブリックメソッド
        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            this.UnitIDs = unitIDs;
            this.Controller = new FDX2SeriesOutputPictureAdjustmentController(unitIDs, videoWallConfiguratorObject);
            this.ProductModelSettingQueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
            // ToList takes a snapshot of the units at subscribe time for the validator.
            this.BoardValidater = new BoardValidater(unitIDs.ToList(), this.ProductModelSettingQueryCreator);

            this.LoadControls();
            // LoadControls has already wired the handlers, and this call removes them before
            // adding, so no handler is attached twice.
            this.SetEventHandler();
        }

        private void OutputPictureAdjustmentPanel_Load(object sender, EventArgs e)
        {

        }

        public Boolean GetStatus()
        {
            return this.Controller.GetStatus(this.Number);
        }

        public void UpdateDisplay()
        {
            this.LoadControls();
        }
        #endregion

        #region プライベートメソッド

        private void SetOutputContrast(object sender, EventArgs e)
        {
            // A change to any one of R, G or B sends all three current values as one color.
            this.Controller.SetOutputContrast(this.Number, new RGBColor((Int32)this.NumR.Value, (Int32)this.NumG.Value, (Int32)this.NumB.Value));
        }

        private void SetOutputBrightness(object sender, EventArgs e)
        {
            this.Controller.SetOutputBrightness(this.Number, (Int32)this.NumBrightness.Value);
        }

        private void SetOutputGamma(object sender, EventArgs e)
        {
            // The device value is the gamma in tenths, so 2.2 on screen becomes 22. With one
            // decimal place, the cast loses nothing.
            this.Controller.SetOutputGamma(this.Number, (Int32)(this.NumGamma.Value * 10));
        }

        private void LoadControls()
        {
            // Detaching first keeps the Value assignments below from reaching the controller.
            this.RemoveEventHandler();
            this.LoadOutputContrast();
            this.LoadOutputBrightness();
            this.LoadOutputGamma();

            this.SetEventHandler();
        }

        private void SetEventHandler()
        {
            //既存のイベントを外す
            this.RemoveEventHandler();
            //イベントを配線
            this.NumR.ValueChanged += this.SetOutputContrast;
            this.NumG.ValueChanged += this.SetOutputContrast;
            this.NumB.ValueChanged += this.SetOutputContrast;
            this.NumBrightness.ValueChanged += this.SetOutputBrightness;
            this.NumGamma.ValueChanged += this.SetOutputGamma;
        }

        private void RemoveEventHandler()
        {
            //イベントを外す
            this.NumR.ValueChanged -= this.SetOutputContrast;
            this.NumG.ValueChanged -= this.SetOutputContrast;
            this.NumB.ValueChanged -= this.SetOutputContrast;
            this.NumBrightness.ValueChanged -= this.SetOutputBrightness;
            this.NumGamma.ValueChanged -= this.SetOutputGamma;
        }

        private void LoadOutputContrast()
        {
            // Without a scan converter slot board the controls keep their previous values.
            if (!IsValidScanConverterSlotBoardSettings()) { return; }

            Object value = null;

            if (this.ProductModelSettingQueryCreator.GetQuery("PICTURE_ADJUSTMENT,OUTPUT_CONTRAST").TryGetMatchValue(this.UnitIDs, this.Number, ref value))
            {
                RGBColor color = (RGBColor)value;
                // Each component must lie within 0 to 200, the spin boxes' range, since
                // NumericUpDown rejects out-of-range values with an exception.
                this.NumR.Value = color.Red;
                this.NumG.Value = color.Green;
                this.NumB.Value = color.Blue;
            }
        }

        private void LoadOutputBrightness()
        {
            if (!IsValidScanConverterSlotBoardSettings()) { return; }

            Object value = null;

            if (this.ProductModelSettingQueryCreator.GetQuery("PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS").TryGetMatchValue(this.UnitIDs, this.Number, ref value))
            {
                Int32 brightness = (Int32)value;
                this.NumBrightness.Value = brightness;
            }
        }

        private void LoadOutputGamma()
        {
            if (!IsValidScanConverterSlotBoardSettings()) { return; }
            
            Object value = null;

            if (this.ProductModelSettingQueryCreator.GetQuery("PICTURE_ADJUSTMENT,OUTPUT_GAMMA").TryGetMatchValue(this.UnitIDs, this.Number, ref value))
            {
                Int32 gamma = (Int32)value;
                // Reverses the tenths scale, so a stored 22 shows as 2.2. Decimal division keeps
                // the fraction that integer division would drop.
                this.NumGamma.Value = gamma / 10m;
            }
        }
        #endregion

        private Boolean IsValidScanConverterSlotBoardSettings()
        {
            if (!this.BoardValidater.HasScanConverterSlotBoard(this.Number))
            {
                return false;
            }

            return true;
        }
    }
}
