/*
 * Shows and edits six output settings for the channel given by Number. HDCP output mode, signal
 * format and video switching effect need a scan converter slot board. Deep color, invalid-EDID
 * output mode and the hot-plug off mask need an output slot board. Subscribe creates the
 * controller that receives edits, the query creator that reads stored values, and the board
 * validater. It must run before Number is set or GetStatus is called. LoadControls enables
 * controls by board and fills them from queries with handlers detached. It then reattaches the
 * handlers, so only user edits reach the controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries {

    public partial class FDX2SeriesOutputSettingPanel : UserControl, IChannelSettingPanel, IGettableStatus, IUpdatableDisplay, IVideoWallConfiguratorObserverable {

        private FDX2SeriesOutputSettingController Controller { get; set; }

        private ProductModelUnitGroup ProductModelUnits { get; set; }

        private IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }

        private ProductModelSettingQueryCreator ProductModelSettingQueryCreator { get; set; }

        private BoardValidater BoardValidater { get; set; }

        /// <summary>
        /// Changing the number reloads all controls for the new channel. The default is 1.
        /// </summary>
        public int Number {
            get => _Number;
            set {
                _Number = value;
                UpdateDisplay();
            }
        }
        private int _Number { get; set; } = 1;

        public FDX2SeriesOutputSettingPanel() {
            this.InitializeComponent();
        }

        /// <summary>
        /// The controller, query creator and board validater all receive the same unit IDs, so
        /// edits, reads and board checks refer to the same units.
        /// </summary>
        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject) {
            this.UnitIDs = unitIDs;
            this.ProductModelUnits = videoWallConfiguratorObject.ProductModelUnits;
            this.Controller = new FDX2SeriesOutputSettingController(unitIDs, videoWallConfiguratorObject);
            this.ProductModelSettingQueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
            this.BoardValidater = new BoardValidater(unitIDs.ToList(), this.ProductModelSettingQueryCreator);
            this.LoadControls();
        }

        public bool GetStatus() => Controller.GetOutputSettingFromUnit(Number);

        public void UpdateDisplay() {
            var currentMode = ApplicationMode.CurrentMode;
            this.LoadControls();
        }

        /// <summary>
        /// Enabling must run before loading, because LoadHotPlugOffMask overrides numCount.Enabled
        /// according to the radio state. Handlers are reattached only after every value has been
        /// written, so loading sends nothing to the controller.
        /// </summary>
        private void LoadControls() {
            this.RemoveEventHandler();
            this.ChangeEnableToControls();
            this.LoadOutputHDCP();
            this.LoadSignalFormat();
            this.LoadDeepColor();
            this.LoadVideoSwitchingEffect();
            this.LoadEDIDErrorOutputMode();
            this.LoadHotPlugOffMask();
            this.SetEventHandler();
        }

        /// <summary>
        /// Removing first keeps one subscription per event, since InitializeComponent already
        /// attached most of these. cmbSignalFormat, cmbVideoSwitchingEffect and cmbERROutputMode
        /// receive their handler only here, so they react to edits only after the first
        /// LoadControls.
        /// </summary>
        private void SetEventHandler() {
            this.RemoveEventHandler();
            cmbSignalFormat.SelectedIndexChanged += cmbSignalFormat_SelectedIndexChanged;
            cmbDeepColor.SelectedIndexChanged += CmbDeepColor_SelectedIndexChanged;
            cmbVideoSwitchingEffect.SelectedIndexChanged += cmbVideoSwitchingEffect_SelectedIndexChanged;
            cmbERROutputMode.SelectedIndexChanged += cmbERROutputMode_SelectedIndexChanged;
            cmbOutputHDCP.SelectedIndexChanged += cmbOutputHDCP_SelectedIndexChanged;
            optOff.CheckedChanged += optOff_CheckedChanged;
            optOn.CheckedChanged += optOn_CheckedChanged;
            numCount.ValueChanged += numCount_ValueChanged;
        }

        private void RemoveEventHandler() {
            cmbSignalFormat.SelectedIndexChanged -= cmbSignalFormat_SelectedIndexChanged;
            cmbDeepColor.SelectedIndexChanged -= CmbDeepColor_SelectedIndexChanged;
            cmbVideoSwitchingEffect.SelectedIndexChanged -= cmbVideoSwitchingEffect_SelectedIndexChanged;
            cmbERROutputMode.SelectedIndexChanged -= cmbERROutputMode_SelectedIndexChanged;
            cmbOutputHDCP.SelectedIndexChanged -= cmbOutputHDCP_SelectedIndexChanged;
            optOff.CheckedChanged -= optOff_CheckedChanged;
            optOn.CheckedChanged -= optOn_CheckedChanged;
            numCount.ValueChanged -= numCount_ValueChanged;
        }

        private void OutputSettingPanel_Load(object sender, EventArgs e) {

        }

        /// <summary>
        /// The selected index itself is sent as the setting value, which mirrors the load methods
        /// that use the stored value directly as the index.
        /// </summary>
        private void cmbSignalFormat_SelectedIndexChanged(object sender, EventArgs e) {
            this.Controller.SetSignalFormat(this.Number, this.cmbSignalFormat.SelectedIndex);
        }

        private void cmbVideoSwitchingEffect_SelectedIndexChanged(object sender, EventArgs e) {
            this.Controller.SetVideoSwitchingEffect(this.Number, this.cmbVideoSwitchingEffect.SelectedIndex);
        }

        private void cmbERROutputMode_SelectedIndexChanged(object sender, EventArgs e) {
            this.Controller.SetERROutputMode(this.Number, this.cmbERROutputMode.SelectedIndex);
        }

        private void cmbOutputHDCP_SelectedIndexChanged(object sender, EventArgs e) {
            this.Controller.SetHDCPMode(this.Number, this.cmbOutputHDCP.SelectedIndex);
        }

        /// <summary>
        /// Switching between the two radio buttons in grpHPM raises CheckedChanged on both of them.
        /// As a result, the same count is sent twice.
        /// </summary>
        private void optOff_CheckedChanged(object sender, EventArgs e) {
            this.ChangeHotPlugOffMask();
        }

        private void optOn_CheckedChanged(object sender, EventArgs e) {
            this.ChangeHotPlugOffMask();
        }

        private void numCount_ValueChanged(object sender, EventArgs e) {
            this.ChangeHotPlugOffMask();
        }

        private void CmbDeepColor_SelectedIndexChanged(object sender, EventArgs e) {
            this.Controller.SetDeepColor(this.Number, this.cmbDeepColor.SelectedIndex);
        }

        /// <summary>
        /// A count of 1 means off. With On checked, the count is numCount's value, from 2 to 15.
        /// For example, On with numCount at 10 sends 10. If neither button is checked, 1 is sent.
        /// </summary>
        private void ChangeHotPlugOffMask() {
            int count = 1;
            if (this.optOff.Checked == true) {
                count = 1;
            } else if (this.optOn.Checked == true) {
                count = (int)this.numCount.Value;
            }
            this.ChangeEnabledCountTextBox();
            this.Controller.SetHotPlugOffMask(this.Number, count);
        }

        /// <summary>
        /// HDCP出力モードの読み込み
        /// </summary>
        private void LoadOutputHDCP() {
            // Without a scan converter board, the method returns and the disabled combo box keeps
            // its old selection. When the query finds no match, the selection is cleared with -1
            // instead.
            if (!this.IsValidScanBoardSetting()) {
                return;
            }

            object value = null;
            // The stored value is unboxed to int and used as the index, so it must be 0 to 2 for
            // this three-item list.
            if (this.ProductModelSettingQueryCreator.GetQuery("OUTPUT_SETTINGS,HDCP_OUTPUT_MODE").TryGetMatchValue(this.UnitIDs, this.Number, ref value)) {
                int hdcpSetting = (int)value;
                this.cmbOutputHDCP.SelectedIndex = hdcpSetting;
            } else {
                this.cmbOutputHDCP.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// 出力信号形式の読み込み
        /// </summary>
        private void LoadSignalFormat() {
            if (!this.IsValidScanBoardSetting()) {
                return;
            }

            object value = null;
            // The list has five items, so stored values from 0 to 4 can be shown.
            if (this.ProductModelSettingQueryCreator.GetQuery("OUTPUT_SETTINGS,SIGNAL_FORMAT").TryGetMatchValue(this.UnitIDs, this.Number, ref value)) {
                int signalSetting = (int)value;
                this.cmbSignalFormat.SelectedIndex = signalSetting;
            } else {
                this.cmbSignalFormat.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// ビデオ切換え効果の読み込み
        /// </summary>
        private void LoadVideoSwitchingEffect() {
            if (!this.IsValidScanBoardSetting()) {
                return;
            }

            object value = null;
            // The list has two items, so only 0 or 1 can be shown.
            if (this.ProductModelSettingQueryCreator.GetQuery("OUTPUT_SETTINGS,VIDEO_SWITCHING_EFFECT").TryGetMatchValue(this.UnitIDs, this.Number, ref value)) {
                int videoSettings = (int)value;
                this.cmbVideoSwitchingEffect.SelectedIndex = videoSettings;
            } else {
                this.cmbVideoSwitchingEffect.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// ディープカラーの読み込み
        /// </summary>
        private void LoadDeepColor() {
            if (!this.IsValidOutputBoardSetting()) {
                return;
            }

            object value = null;
            // The list has three items, so the stored value must be 0 to 2.
            if (this.ProductModelSettingQueryCreator.GetQuery("OUTPUT_SETTINGS,DEEP_COLOR").TryGetMatchValue(this.UnitIDs, this.Number, ref value)) {
                int deepColor = (int)value;
                this.cmbDeepColor.SelectedIndex = deepColor;
            } else {
                this.cmbDeepColor.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// HOT PLUGオフマスク機能の読み込み
        /// </summary>
        private void LoadHotPlugOffMask() {
            if (!this.IsValidOutputBoardSetting()) {
                return;
            }

            object value = null;
            // A stored 1 selects Off. Any other count selects On and becomes numCount's value,
            // which must be from 2 to 15. When there is no match, the radio buttons and the count
            // keep their current state.
            if (this.ProductModelSettingQueryCreator.GetQuery("OUTPUT_SETTINGS,HOTPLUG_MASK").TryGetMatchValue(this.UnitIDs, this.Number, ref value)) {
                int count = (int)value;
                if (count == 1) {
                    this.optOff.Checked = true;
                } else {
                    this.optOn.Checked = true;
                    this.numCount.Value = count;
                }
                // This call enables numCount only when On is checked, overriding the board-based
                // setting from ChangeEnableToControls.
                this.ChangeEnabledCountTextBox();
            } 
        }
        /// <summary>
        /// 無効EDID時出力モードの読み込み
        /// </summary>
        private void LoadEDIDErrorOutputMode() {
            if (!this.IsValidOutputBoardSetting()) {
                return;
            }

            object value = null;
            // The list has five items, so the stored value must be 0 to 4.
            if (this.ProductModelSettingQueryCreator.GetQuery("OUTPUT_SETTINGS,EDID_ERR_OUTPUT_MODE").TryGetMatchValue(this.UnitIDs, this.Number, ref value)) {
                int settingValue = (int)value;
                this.cmbERROutputMode.SelectedIndex = settingValue;
            } else {
                this.cmbERROutputMode.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// If neither radio button is checked, numCount.Enabled is left unchanged.
        /// </summary>
        private void ChangeEnabledCountTextBox() {
            if (this.optOff.Checked == true) {
                this.numCount.Enabled = false;
            } else if (this.optOn.Checked == true) {
                this.numCount.Enabled = true;
            }
        }

        private bool IsValidScanBoardSetting() {
            if (!BoardValidater.HasScanConverterSlotBoard(this.Number)) {
                return false;
            }
            return true;
        }

        private bool IsValidOutputBoardSetting() {
            if (!BoardValidater.HasOutputSlotBoard(this.Number)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// numCount starts enabled whenever an output board is present. LoadHotPlugOffMask may
        /// disable it again when the stored mask is Off.
        /// </summary>
        private void ChangeEnableToControls() {
            // ボード状況に応じて変更
            this.cmbSignalFormat.Enabled = this.IsValidScanBoardSetting();
            this.cmbDeepColor.Enabled = this.IsValidOutputBoardSetting();
            this.cmbVideoSwitchingEffect.Enabled = this.IsValidScanBoardSetting();
            this.cmbERROutputMode.Enabled = this.IsValidOutputBoardSetting();
            this.cmbOutputHDCP.Enabled = this.IsValidScanBoardSetting();
            this.optOff.Enabled = this.IsValidOutputBoardSetting();
            this.optOn.Enabled = this.IsValidOutputBoardSetting();
            this.numCount.Enabled = this.IsValidOutputBoardSetting();
        }
    }
}
