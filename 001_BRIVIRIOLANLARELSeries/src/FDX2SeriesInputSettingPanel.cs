using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Edits the settings of the input selected by Number: no-input monitoring, HDCP, SDI audio
    /// group and 3G-SDI dual stream. Each control is enabled only when the input's board has the
    /// setting.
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
            foreach (var group in Enumerable.Range(1, 4))
            {
                cmbPrimaryAudio.Items.Add(group);
                cmbSecondaryAudio.Items.Add(group);
            }
            cmb3GSDIDualStream.Items.AddRange(Enumerable.Range(1, 2).Select(s => (object)_3GSDIDualStream.ConvertToString(ProductModel.FDX_S16, s)).ToArray());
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
            cmbPrimaryAudio.SelectedIndexChanged += cmbSDIAudioGroup_SelectedIndexChanged;
            cmbSecondaryAudio.SelectedIndexChanged += cmbSDIAudioGroup_SelectedIndexChanged;
            cmb3GSDIDualStream.SelectedIndexChanged += cmb3GSDIDualStream_SelectedIndexChanged;
        }

        private void RemoveEventHandler()
        {
            cmbInputDetect.SelectedIndexChanged -= cmbInputDetect_SelectedIndexChanged;
            cmbHDCP.SelectedIndexChanged -= cmbHDCP_SelectedIndexChanged;
            cmbPrimaryAudio.SelectedIndexChanged -= cmbSDIAudioGroup_SelectedIndexChanged;
            cmbSecondaryAudio.SelectedIndexChanged -= cmbSDIAudioGroup_SelectedIndexChanged;
            cmb3GSDIDualStream.SelectedIndexChanged -= cmb3GSDIDualStream_SelectedIndexChanged;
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
        private void cmbSDIAudioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPrimaryAudio.SelectedIndex < 0 || cmbSecondaryAudio.SelectedIndex < 0) return;
            Controller.SetSDIAudioGroupFromUnit(Number, new SDIAudioGroup(cmbPrimaryAudio.SelectedIndex + 1, cmbSecondaryAudio.SelectedIndex + 1));
        }

        private void cmb3GSDIDualStream_SelectedIndexChanged(object sender, EventArgs e)
        {
            Controller.Set3G_SDIDualStreamFromUnit(Number, cmb3GSDIDualStream.SelectedIndex + 1);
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
            var value = GetMatchValue("INPUT_SETTINGS,SDI_AUDIO_GROUP") as SDIAudioGroup;
            cmbPrimaryAudio.SelectedIndex = value != null && 1 <= value.PrimaryAudio && value.PrimaryAudio <= 4 ? value.PrimaryAudio - 1 : -1;
            cmbSecondaryAudio.SelectedIndex = value != null && 1 <= value.SecoundaryAudio && value.SecoundaryAudio <= 4 ? value.SecoundaryAudio - 1 : -1;
        }

        private void Load3GSDIDualStream()
        {
            var value = GetMatchValue("INPUT_SETTINGS,_3G-SDI_DUAL_STREAM");
            cmb3GSDIDualStream.SelectedIndex = value is int stream && 1 <= stream && stream <= 2 ? stream - 1 : -1;
        }

        private void ChangeEnableToControls()
        {
            cmbInputDetect.Enabled = BoardValidater.HasInputSlotBoard(Number);
            cmbHDCP.Enabled = BoardValidater.HasHDMIOrHDBaseTnputBoard(Number);
            cmbPrimaryAudio.Enabled = BoardValidater.HasSDISlotBoard(Number);
            cmbSecondaryAudio.Enabled = BoardValidater.HasSDISlotBoard(Number);
            cmb3GSDIDualStream.Enabled = BoardValidater.HasSDISlotBoard(Number);
        }
    }
}
