using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Edits the settings of the input selected by Number: no-input monitoring, HDCP, and the SDI
    /// audio group and 3G-SDI dual stream on the SDI panel. Each control is enabled only when the
    /// input's board has the setting.
    /// </summary>
    public partial class FDX2SeriesInputSettingPanel : UserControl, IChannelSettingPanel, IGettableStatus, IUpdatableDisplay, IVideoWallConfiguratorObserverable
    {
        /// <summary>
        /// Values of the no-input monitoring items: off, then 3 to 15 seconds.
        /// </summary>
        private static readonly int[] InputDetectValues = new[] { 0 }.Concat(Enumerable.Range(3, 13)).ToArray();

        private FDX2SeriesInputSettingController Controller { get; set; }
        private IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }
        private ProductModelSettingQueryCreator ProductModelSettingQueryCreator { get; set; }
        private BoardValidater BoardValidater { get; set; }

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
        private int _Number { get; set; } = 1;

        public FDX2SeriesInputSettingPanel()
        {
            InitializeComponent();
            // Item i of each combo shows the unit's value listed at i.
            cmbInputDetect.Items.AddRange(InputDetectValues.Select(s => (object)InputDetectFactory.ConvertToString(ProductModel.FDX_S16, s)).ToArray());
            cmbHDCP.Items.AddRange(Enumerable.Range(0, 3).Select(s => (object)HDCPEnableFactory.ConvertToString(ProductModel.FDX_S16, s)).ToArray());
        }

        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            UnitIDs = unitIDs;
            Controller = new FDX2SeriesInputSettingController(unitIDs, videoWallConfiguratorObject);
            ProductModelSettingQueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
            BoardValidater = new BoardValidater(unitIDs.ToList(), ProductModelSettingQueryCreator);
            LoadControls();
        }

        public bool GetStatus()
        {
            return Controller.GetInputSettingFromUnit(Number);
        }

        public void UpdateDisplay()
        {
            LoadControls();
        }

        private void LoadControls()
        {
            // Handlers are detached while values are loaded, so loading sends nothing back.
            RemoveEventHandler();
            ChangeEnableToControls();
            LoadInputDetect();
            LoadHDCP();
            LoadSDIAudioGroup();
            Load3GSDIDualStream();
            SetEventHandler();
        }

        private void SetEventHandler()
        {
            RemoveEventHandler();
            cmbInputDetect.SelectedIndexChanged += cmbInputDetect_SelectedIndexChanged;
            cmbHDCP.SelectedIndexChanged += cmbHDCP_SelectedIndexChanged;
            sdiInputSettingPanel.SDIAudioGroupChanged += sdiInputSettingPanel_SDIAudioGroupChanged;
            sdiInputSettingPanel._3GSDIDualStreamChanged += sdiInputSettingPanel_3GSDIDualStreamChanged;
        }

        private void RemoveEventHandler()
        {
            cmbInputDetect.SelectedIndexChanged -= cmbInputDetect_SelectedIndexChanged;
            cmbHDCP.SelectedIndexChanged -= cmbHDCP_SelectedIndexChanged;
            sdiInputSettingPanel.SDIAudioGroupChanged -= sdiInputSettingPanel_SDIAudioGroupChanged;
            sdiInputSettingPanel._3GSDIDualStreamChanged -= sdiInputSettingPanel_3GSDIDualStreamChanged;
        }

        private void cmbInputDetect_SelectedIndexChanged(object sender, EventArgs e)
        {
            Controller.SetInputDetect(Number, InputDetectValues[cmbInputDetect.SelectedIndex]);
        }

        private void cmbHDCP_SelectedIndexChanged(object sender, EventArgs e)
        {
            Controller.SetHDCPEnabled(Number, cmbHDCP.SelectedIndex);
        }

        /// <summary>
        /// Primary and secondary groups are sent together; both must be chosen.
        /// </summary>
        private void sdiInputSettingPanel_SDIAudioGroupChanged(object sender, EventArgs e)
        {
            var group = sdiInputSettingPanel.SDIAudioGroup;
            if (group.PrimaryAudio < 1 || group.SecoundaryAudio < 1) return;
            Controller.SetSDIAudioGroupFromUnit(Number, group);
        }

        private void sdiInputSettingPanel_3GSDIDualStreamChanged(object sender, EventArgs e)
        {
            Controller.Set3G_SDIDualStreamFromUnit(Number, sdiInputSettingPanel._3GSDIDualStream);
        }

        /// <summary>
        /// Reads the value common to all units; without one, the selection is cleared.
        /// </summary>
        private object GetMatchValue(string key)
        {
            object value = null;
            return ProductModelSettingQueryCreator.GetQuery(key).TryGetMatchValue(UnitIDs, Number, ref value) ? value : null;
        }

        private void LoadInputDetect()
        {
            var value = GetMatchValue("INPUT_SETTINGS,NO_INPUT_MONITORING");
            cmbInputDetect.SelectedIndex = value == null ? -1 : Array.IndexOf(InputDetectValues, (int)value);
        }

        private void LoadHDCP()
        {
            var value = GetMatchValue("INPUT_SETTINGS,HDCP_INPUT_MODE");
            cmbHDCP.SelectedIndex = value is int hdcp && 0 <= hdcp && hdcp <= 2 ? hdcp : -1;
        }

        private void LoadSDIAudioGroup()
        {
            // Without a value common to the units, the SDI panel keeps what it shows.
            if (GetMatchValue("INPUT_SETTINGS,SDI_AUDIO_GROUP") is SDIAudioGroup value) sdiInputSettingPanel.SDIAudioGroup = value;
        }

        private void Load3GSDIDualStream()
        {
            if (GetMatchValue("INPUT_SETTINGS,_3G-SDI_DUAL_STREAM") is int stream) sdiInputSettingPanel._3GSDIDualStream = stream;
        }

        private void ChangeEnableToControls()
        {
            cmbInputDetect.Enabled = BoardValidater.HasInputSlotBoard(Number);
            cmbHDCP.Enabled = BoardValidater.HasHDMIOrHDBaseTnputBoard(Number);
            sdiInputSettingPanel.Enabled = BoardValidater.HasSDISlotBoard(Number);
        }
    }
}
