using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LANLAREL_Series_Multi.Properties;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Edits the crosspoint memory (user preset) selected by Number: the list shows the input each
    /// output takes, and choosing an input for the selected line sets it, for every output when
    /// the line is "All".
    /// </summary>
    public partial class FDX2SeriesCrossPointMemoryPanel : UserControl, IChannelSettingPanel, IGettableStatus, IUpdatableDisplay, IVideoWallConfiguratorObserverable
    {
        private FDX2SeriesCrossPointMemoryController Controller { get; set; }
        private IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }
        private ProductModelSettingQueryCreator ProductModelSettingQueryCreator { get; set; }

        /// <summary>
        /// Setting Number reloads the list, so Subscribe must run first.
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

        public FDX2SeriesCrossPointMemoryPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Input item i stands for input channel i - 1: "--" (unset) is -1, Off is 0, then In1
        /// onwards.
        /// </summary>
        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            UnitIDs = unitIDs;
            Controller = new FDX2SeriesCrossPointMemoryController(unitIDs, videoWallConfiguratorObject);
            ProductModelSettingQueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
            var model = unitIDs.First().Model;
            cmbInput.Items.Clear();
            cmbInput.Items.Add("--");
            cmbInput.Items.Add(Resources.Off);
            cmbInput.Items.AddRange(Enumerable.Range(1, model.Input()).Select(s => (object)(Resources.IN + s)).ToArray());
            lstOutput.Items.Clear();
            lstOutput.Items.Add(Resources.All);
            lstOutput.Items.AddRange(Enumerable.Range(1, model.Output()).Select(s => (object)string.Empty).ToArray());
            LoadControls();
        }

        public bool GetStatus()
        {
            return Controller.GetOutputSettingFromUnit(Number);
        }

        public void UpdateDisplay()
        {
            LoadControls();
        }

        /// <summary>
        /// Line 0 is All; line o shows output o and its input. The handlers are detached while the
        /// values are loaded, so loading sends nothing back.
        /// </summary>
        private void LoadControls()
        {
            lstOutput.SelectedIndexChanged -= lstOutput_SelectedIndexChanged;
            cmbInput.SelectedIndexChanged -= cmbInput_SelectedIndexChanged;
            var crossPointMemory = (CrossPointMemory)ProductModelSettingQueryCreator.GetQuery("PRESET_MEMORY,EDIT_CROSS_POINT").GetValue(UnitIDs.First(), Number, 0);
            for (int output = 1; output < lstOutput.Items.Count; output++)
            {
                lstOutput.Items[output] = "Out" + output + " : " + cmbInput.Items[crossPointMemory[output - 1] + 1];
            }
            if (lstOutput.SelectedIndex < 0)
            {
                lstOutput.SelectedIndex = 0;
            }
            // All shows an input only when every output takes the same one.
            var channel = lstOutput.SelectedIndex == 0 ? (crossPointMemory.Distinct().Count() == 1 ? crossPointMemory[0] : -2) : crossPointMemory[lstOutput.SelectedIndex - 1];
            cmbInput.SelectedIndex = channel + 1;
            lstOutput.SelectedIndexChanged += lstOutput_SelectedIndexChanged;
            cmbInput.SelectedIndexChanged += cmbInput_SelectedIndexChanged;
        }

        private void lstOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadControls();
        }

        private void cmbInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbInput.SelectedIndex < 0) return;
            Controller.SetCrossPointMemory(Number, lstOutput.SelectedIndex, cmbInput.SelectedIndex - 1);
            LoadControls();
        }
    }
}
