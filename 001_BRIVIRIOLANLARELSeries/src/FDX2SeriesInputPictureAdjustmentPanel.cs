/*
 * Shows and edits an input's picture adjustment across a set of display units. Subscribe stores
 * the unit IDs and builds the controller and the setting query, then LoadControls reads each
 * setting's value shared by the units into its NumericUpDown, enabling the controls only when the
 * controller reports an input signal. After loading, ValueChanged handlers pass each edit straight
 * to the controller for the current Number, so each change of a control is one send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Edits the picture adjustment of the input selected by Number: brightness, contrast (R, G,
    /// B), sharpness, hue and saturation. The unit adjusts only an input that has a signal.
    /// </summary>
    public partial class FDX2SeriesInputPictureAdjustmentPanel : UserControl, IChannelSettingPanel, IGettableStatus, IUpdatableDisplay, IVideoWallConfiguratorObserverable
    {
        /// <summary>
        /// These are null until Subscribe runs, and GetStatus, UpdateDisplay and the handlers all
        /// use them.
        /// </summary>
        private FDX2SeriesInputPictureAdjustmentController Controller { get; set; }
        private IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }
        private ProductModelSettingQueryCreator ProductModelSettingQueryCreator { get; set; }

        /// <summary>
        /// Setting Number reloads the controls, so Subscribe must run first.
        /// </summary>
        public int Number
        {
            get => _Number;
            set
            {
                _Number = value;
                UpdateDisplay();
            }
        }
        /// <summary>
        /// The input number starts at 1, so a panel subscribed without setting Number loads input
        /// 1.
        /// </summary>
        private int _Number { get; set; } = 1;

        public FDX2SeriesInputPictureAdjustmentPanel()
        {
            InitializeComponent();
        }

        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            UnitIDs = unitIDs;
            // The controller and the query creator get the same unit IDs and configurator object,
            // so reads and writes address the same units.
            Controller = new FDX2SeriesInputPictureAdjustmentController(unitIDs, videoWallConfiguratorObject);
            ProductModelSettingQueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
            LoadControls();
        }

        public bool GetStatus()
        {
            return Controller.GetStatus(Number);
        }

        public void UpdateDisplay()
        {
            LoadControls();
        }

        private void LoadControls()
        {
            // Handlers are detached while values are loaded, so loading sends nothing back.
            RemoveEventHandler();
            // With no signal the controls are disabled and no value is read, so they keep whatever
            // they last showed.
            var enabled = Controller.HasInputSignal(Number);
            foreach (var control in new Control[] { NumBrightness, NumR, NumG, NumB, NumSharpness, NumHue, NumSaturation })
            {
                control.Enabled = enabled;
            }
            if (enabled)
            {
                LoadValue("PICTURE_ADJUSTMENT,INPUT_BRIGHTNESS", NumBrightness);
                LoadValue("PICTURE_ADJUSTMENT,INPUT_SHARPNESS", NumSharpness);
                LoadValue("PICTURE_ADJUSTMENT,INPUT_HUE", NumHue);
                LoadValue("PICTURE_ADJUSTMENT,INPUT_SATURATION", NumSaturation);
                LoadInputContrast();
            }
            SetEventHandler();
        }

        /// <summary>
        /// A value common to all units is shown; otherwise the control keeps its value.
        /// </summary>
        private void LoadValue(string key, NumericUpDown control)
        {
            object value = null;
            // TryGetMatchValue fills value through ref and returns false when the units hold no
            // single shared value, which leaves the control as it is.
            if (ProductModelSettingQueryCreator.GetQuery(key).TryGetMatchValue(UnitIDs, Number, ref value))
            {
                // The boxed value must be an int for the unbox to succeed, and it must lie within
                // the control's Minimum to Maximum (for example, brightness 80 to 120 and hue 0 to
                // 359), because NumericUpDown.Value throws outside that range.
                control.Value = (int)value;
            }
        }

        private void LoadInputContrast()
        {
            object value = null;
            if (ProductModelSettingQueryCreator.GetQuery("PICTURE_ADJUSTMENT,INPUT_CONTRAST").TryGetMatchValue(UnitIDs, Number, ref value))
            {
                // Contrast is stored as one RGBColor, and its three channels fill the three
                // controls, each of which accepts 0 to 200.
                var color = (RGBColor)value;
                NumR.Value = color.Red;
                NumG.Value = color.Green;
                NumB.Value = color.Blue;
            }
        }

        private void SetEventHandler()
        {
            // Removing first keeps each handler attached once even when this runs again, and
            // removing a handler that is not attached does nothing.
            RemoveEventHandler();
            NumBrightness.ValueChanged += SetInputBrightness;
            NumR.ValueChanged += SetInputContrast;
            NumG.ValueChanged += SetInputContrast;
            NumB.ValueChanged += SetInputContrast;
            NumSharpness.ValueChanged += SetInputSharpness;
            NumHue.ValueChanged += SetInputHue;
            NumSaturation.ValueChanged += SetInputSaturation;
        }

        private void RemoveEventHandler()
        {
            NumBrightness.ValueChanged -= SetInputBrightness;
            NumR.ValueChanged -= SetInputContrast;
            NumG.ValueChanged -= SetInputContrast;
            NumB.ValueChanged -= SetInputContrast;
            NumSharpness.ValueChanged -= SetInputSharpness;
            NumHue.ValueChanged -= SetInputHue;
            NumSaturation.ValueChanged -= SetInputSaturation;
        }

        private void SetInputBrightness(object sender, EventArgs e)
        {
            // The controls have no decimal places, so the cast to int keeps the shown value; for
            // example, 105 is sent as 105.
            Controller.SetInputBrightness(Number, (int)NumBrightness.Value);
        }

        /// <summary>
        /// A change to any one of R, G or B sends all three.
        /// </summary>
        private void SetInputContrast(object sender, EventArgs e)
        {
            Controller.SetInputContrast(Number, (int)NumR.Value, (int)NumG.Value, (int)NumB.Value);
        }

        private void SetInputSharpness(object sender, EventArgs e)
        {
            Controller.SetInputSharpness(Number, (int)NumSharpness.Value);
        }

        private void SetInputHue(object sender, EventArgs e)
        {
            Controller.SetInputHue(Number, (int)NumHue.Value);
        }

        private void SetInputSaturation(object sender, EventArgs e)
        {
            Controller.SetInputSaturation(Number, (int)NumSaturation.Value);
        }
    }
}
