/*
 * Shows and edits two audio output settings for the channel given by Number: a mute selection and
 * a lip-sync amount. Subscribe creates three objects: a controller that receives user edits, a
 * query creator that reads the stored values, and a board validater that decides which controls
 * apply. It then fills the controls. Subscribe must run before Number is set or GetStatus is
 * called, because both use those objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries {

    public partial class FDX2SeriesAudioOutputPanel : UserControl, IChannelSettingPanel, IGettableStatus, IUpdatableDisplay, IVideoWallConfiguratorObserverable {

        private FDX2SeriesAudioOutputController Controller { get; set; }

        private IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }

        private ProductModelSettingQueryCreator ProductModelSettingQueryCreator { get; set; }

        private BoardValidater BoardValidater { get; set; }

        /// <summary>
        /// Setting a number reloads every control for that channel. The default is 1.
        /// </summary>
        public int Number {
            get => _Number;
            set {
                _Number = value;
                UpdateDisplay();
            }
        }
        private int _Number { get; set; } = 1;

        public FDX2SeriesAudioOutputPanel() {
            this.InitializeComponent();
        }

        public bool GetStatus() => Controller.GetStatus(Number);

        public void UpdateDisplay() {
            this.LoadControls();
        }

        private void AudioOutputPanel_Load(object sender, EventArgs e) {

        }

        private void numLipSync1_ValueChanged(object sender, EventArgs e) {
            // The designer caps this value at 16. The int cast drops any fraction before the value
            // reaches the controller.
            this.Controller.SetOutputLipSync(Number, (int)numLipSync1.Value);
        }

        private void cmbMultiAudio1_SelectedIndexChanged(object sender, EventArgs e) {
            this.Controller.SetOutputMute(this.Number, this.cmbMultiAudio1.SelectedIndex);
        }

        /// <summary>
        /// The controller, the board validater and every query share the same unit IDs, so edits,
        /// reads and board checks all refer to the same units.
        /// </summary>
        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject) {
            this.UnitIDs = unitIDs;
            this.Controller = new FDX2SeriesAudioOutputController(unitIDs, videoWallConfiguratorObject);
            this.ProductModelSettingQueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
            this.BoardValidater = new BoardValidater(UnitIDs.ToList(), this.ProductModelSettingQueryCreator);
            LoadControls();
        }

        /// <summary>
        /// Handlers are detached before the controls are enabled and filled, and reattached only at
        /// the end. This stops values written while loading from going back through the
        /// controller's setters.
        /// </summary>
        private void LoadControls() {
            this.RemoveEventHandler();
            this.ChangeEnableControls();
            this.LoadOutputMute();
            this.LoadOutputLipSync();
            this.SetEventHandler();
        }

        /// <summary>
        /// Removing first keeps exactly one subscription per event, even though InitializeComponent
        /// already attached both handlers. Removing a handler that is not attached does nothing.
        /// </summary>
        private void SetEventHandler() {
            this.RemoveEventHandler();
            numLipSync1.ValueChanged += numLipSync1_ValueChanged;
            cmbMultiAudio1.SelectedIndexChanged += cmbMultiAudio1_SelectedIndexChanged;
        }

        private void RemoveEventHandler() {
            numLipSync1.ValueChanged -= numLipSync1_ValueChanged;
            cmbMultiAudio1.SelectedIndexChanged -= cmbMultiAudio1_SelectedIndexChanged;
        }

        private void LoadOutputMute() {
            // If there is no output slot board, or the query finds no match, the combo box keeps
            // its previous selection.
            if (!this.IsValidOutputSlotBoardSetting()) {
                return;
            }

            object value = null;
            // The stored value is unboxed to int and used as the index, so it must be 0 or 1, the
            // two items in the list.
            if (this.ProductModelSettingQueryCreator.GetQuery("OUTPUT_AUDIO_SETTINGS,OUTPUT_MUTE").TryGetMatchValue(UnitIDs, Number, ref value)) {
                int muteSource = (int)value;
                this.cmbMultiAudio1.SelectedIndex = muteSource;
            }
        }
        /// <summary>
        /// オーディオ出力の音声同期量の読み込み
        /// </summary>
        private void LoadOutputLipSync() {
            // The stored int must lie within the designer's range of 0 to 16, or NumericUpDown
            // rejects it.
            if (!this.IsValidScanConverterSlotBoardSettings()) {
                return;
            }

            object value = null;
            if (this.ProductModelSettingQueryCreator.GetQuery("OUTPUT_AUDIO_SETTINGS,OUTPUT_LIP_SYNC").TryGetMatchValue(UnitIDs, Number, ref value)) {
                int syncSource = (int)value;
                this.numLipSync1.Value = syncSource;
            }
        }

        /// <summary>
        /// Mute needs an output slot board, and lip sync needs both boards. For example, an output
        /// board without a scan converter board enables only cmbMultiAudio1.
        /// </summary>
        private void ChangeEnableControls() {
            // IODユニットの状態に応じて、出力のコンボボックス、音声同期の数値入力を変更する
            if (!this.IsValidOutputSlotBoardSetting()) {
                this.cmbMultiAudio1.Enabled = false;
                this.numLipSync1.Enabled = false;
            } else if (!this.IsValidScanConverterSlotBoardSettings()) {
                this.cmbMultiAudio1.Enabled = true;
                this.numLipSync1.Enabled = false;
            } else {
                this.cmbMultiAudio1.Enabled = true;
                this.numLipSync1.Enabled = true;
            }
        }

        /// <summary>
        /// 出力ボードスロット（IOD-2425）系の有無
        /// </summary>
        private bool IsValidOutputSlotBoardSetting() {
            if (!BoardValidater.HasOutputSlotBoard(this.Number)) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 拡大描画ボード(IOD-2414)系の有無
        /// </summary>
        private bool IsValidScanConverterSlotBoardSettings() {
            if (!BoardValidater.HasScanConverterSlotBoard(this.Number)) {
                return false;
            }
            return true;
        }
    }
}
