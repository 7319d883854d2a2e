/*
 * Runs a modal dialog that copies one display unit's settings onto other units chosen from a grid.
 * ShowDialog stores the source unit and configurator object and builds the controller; the Load
 * handler then fills the settings tree, the source label, the group combo box and the target grid.
 * Each grid row carries its unit object in Tag, which GetSelectID reads back when Apply hands the
 * source and selected targets to Controller.Paste. Grid selection changes drive whether Apply is
 * enabled, and the two radio buttons switch the form between two heights.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class FDX2SeriesCopySettingsForm : Form
    {
        #region Variables
        /// <summary>
        /// Unit whose settings are copied; set only by ShowDialog and read by the Load-time display
        /// code.
        /// </summary>
        private MultiDisplayUnitID SourceUnitID { get; set; }
        private VideoWallConfiguratorObject VideoWallConfiguratorObject { get; set; }
        private BindingSource GroupSource { get; set; }

        /// <summary>
        /// Created anew on each ShowDialog call around the same object passed in, so Paste works on
        /// that object.
        /// </summary>
        private FDX2SeriesCopySettingsController Controller { get; set; }
        /// <summary>
        /// Latest unit list fetched for the grid, replaced wholesale by InitGrid or UpdateGrid.
        /// </summary>
        private List<MultiDisplayUnitID> GroupIDs { get; set; }
        #endregion
        #region Constructor
        public FDX2SeriesCopySettingsForm()
        {
            InitializeComponent();
        }
        #endregion
        #region event
        /// <summary>
        /// Order matters: the grid must be filled before ChangeEnableApplyButton reads its
        /// selection, and SelectionChanged is subscribed last, so later selection changes update
        /// Apply.
        /// </summary>
        private void FDX2SeriesCopySettingsForm_Load(object sender, EventArgs e)
        {
            this.optNormal.Checked = true;
            InitTreeView();
            UpdateDisplay();
            ChangeEnableApplyButton();
            SetEventHanlder();
        }
        #endregion
        #region Method

        /// <summary>
        /// Load dereferences SourceUnitID and VideoWallConfiguratorObject, so the form has to be
        /// opened through this overload; null arguments throw before anything is stored.
        /// </summary>
        public void ShowDialog(MultiDisplayUnitID unitID,FDX2SeriesObject fDX2SeriesObject)
        {
            if(unitID==null)
            {
                throw new ArgumentException();
            }
            if (fDX2SeriesObject == null)
            {
                throw new ArgumentException();
            }
            this.SourceUnitID = unitID;
            this.VideoWallConfiguratorObject = fDX2SeriesObject;
            this.Controller = new FDX2SeriesCopySettingsController(fDX2SeriesObject);
            base.ShowDialog();
        }
        private void SetEventHanlder()
        {
            this.grdGroupAddress.SelectionChanged += new EventHandler(this.ValidateNeedCopy);
        }
        /// <summary>
        /// Apply is disabled while Paste runs so it cannot be clicked twice. The finally block
        /// clears the status text and re-enables Apply even if Paste throws; that exception is not
        /// caught here, so the Copied message appears only after Paste returns normally.
        /// </summary>
        private void ApplyButton_Click(object sender, EventArgs e)
        {
            this.ApplyButton.Enabled = false;
            this.ChangeTextStatusStrip(LANLAREL_Series_Multi.Properties.Resources.PleaseWait);

            try
            {
                this.Controller.Paste(this.SourceUnitID, GetSelectID());
                MessageBox.Show(LANLAREL_Series_Multi.Properties.Resources.Copied, LANLAREL_Series_Multi.Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                this.ChangeTextStatusStrip(string.Empty);
                this.ApplyButton.Enabled = true;
            }

        }
        /// <summary>
        /// The grid is first filled with the source's own group via InitGrid; the combo box lists
        /// all groups by their Name property.
        /// </summary>
        private void UpdateDisplay()
        {
            this.lblCopySource.Text = this.SourceUnitID.IDTOutputChannelInFDX2Series().ToString();
            this.GroupSource = new BindingSource(this.VideoWallConfiguratorObject.MultiDisplayGroups, "");
            this.cmbVideoWallGroup.DataSource = this.GroupSource;
            this.cmbVideoWallGroup.DisplayMember = "Name";
            InitGrid();
        }
        /// <summary>
        /// Lists units that SearchSameGroupIDs returns for the source's ID, labelled by output
        /// channel number. Units with the source's channel are skipped: with source channel 3 and
        /// channels 1, 2, 3, 4 in the group, rows 1, 2 and 4 appear.
        /// </summary>
        private void InitGrid()
        {
            this.grdGroupAddress.Rows.Clear();
            GroupIDs = this.VideoWallConfiguratorObject.SearchSameGroupIDs(this.SourceUnitID.ID).ToList();

            foreach (var item in this.GroupIDs)
            {
                if (this.SourceUnitID.IDTOutputChannelInFDX2Series() != item.IDTOutputChannelInFDX2Series())
                {
                    int Id = item.IDTOutputChannelInFDX2Series();
                    int row = this.grdGroupAddress.Rows.Add(new object[] { Id.ToString() });
                    // Tag keeps the unit object so GetSelectID can recover it without parsing the
                    // displayed text.
                    this.grdGroupAddress.Rows[row].Tag = item;
                }
            }
        }
        /// <summary>
        /// Rebuilds the grid from the group picked in the combo box, looked up by its name. Here
        /// rows show IP addresses, and units sharing the source's IP address are left out.
        /// </summary>
        private void UpdateGrid()
        {
            this.grdGroupAddress.Rows.Clear();
            var select = (MultiDisplayGroup)this.cmbVideoWallGroup.SelectedItem;
            GroupIDs = this.VideoWallConfiguratorObject.GetIDs(select.Name).ToList();
            foreach (var item in this.GroupIDs)
            {
                if (!(SourceUnitID.IPAddress == item.IPAddress))
                {
                    int row = this.grdGroupAddress.Rows.Add(new object[] { item.IPAddress });
                    this.grdGroupAddress.Rows[row].Tag = item;
                }
            }
        }
        /// <summary>
        /// The grid has a single column, so each selected cell stands for one row and one target
        /// unit; nothing is selected, an empty list is returned.
        /// </summary>
        private List<MultiDisplayUnitID> GetSelectID()
        {
            List<MultiDisplayUnitID> selectUnitIDs = new List<MultiDisplayUnitID>();
            foreach (DataGridViewCell item in this.grdGroupAddress.SelectedCells)
            {
                int index = item.RowIndex;
                selectUnitIDs.Add((MultiDisplayUnitID)this.grdGroupAddress.Rows[index].Tag);
            }

            return selectUnitIDs;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void opNormal_CheckedChanged(object sender, EventArgs e)
        {
            ChangeSize();
        }

        private void optCustom_CheckedChanged(object sender, EventArgs e)
        {
            ChangeSize();
        }
        /// <summary>
        /// Only the height changes: 701 with Custom checked, 376 otherwise, width staying 756.
        /// </summary>
        private void ChangeSize()
        {
            if (this.optCustom.Checked)
            {
                this.Size = new System.Drawing.Size(756, 701);
            }
            else
            {
                this.Size = new System.Drawing.Size(756, 376);
            }
        }
        /// <summary>
        /// Builds eight top-level categories, reached by position 0 through 7, each filled right
        /// after it is added. Inserting or reordering a category means shifting every later index,
        /// or children end up under the wrong parent. Labels, including their leading spaces, are
        /// shown exactly as written.
        /// </summary>
        private void InitTreeView()
        {
            this.applyCheckChildNodeTreeView1.CheckBoxes = true;
            this.applyCheckChildNodeTreeView1.Nodes.Clear();
            this.applyCheckChildNodeTreeView1.Nodes.Add("OUTPUT TIMING");
            this.applyCheckChildNodeTreeView1.Nodes[0].Nodes.Add("OUTPUT RESOLUTION");
            this.applyCheckChildNodeTreeView1.Nodes[0].Nodes.Add("OUTPUT ASPECT");
            this.applyCheckChildNodeTreeView1.Nodes[0].Nodes.Add("OUTPUT ROTATE");
            this.applyCheckChildNodeTreeView1.Nodes[0].Nodes.Add("OUTPUT MIRROR");
            this.applyCheckChildNodeTreeView1.Nodes[0].Nodes.Add("OUTPUT CONTRAST");
            this.applyCheckChildNodeTreeView1.Nodes[0].Nodes.Add("OUTPUT BRIGHTNESS");
            this.applyCheckChildNodeTreeView1.Nodes[0].Nodes.Add("OUTPUT BLANK COLOR");
            this.applyCheckChildNodeTreeView1.Nodes[0].Nodes.Add("OUTPUT BACKGROUND");
            this.applyCheckChildNodeTreeView1.Nodes[0].Nodes.Add("OUTPUT TEST PATTERN");

            this.applyCheckChildNodeTreeView1.Nodes.Add("OUTPUT SETTING");
            this.applyCheckChildNodeTreeView1.Nodes[1].Nodes.Add("OUTPUT MODE");
            this.applyCheckChildNodeTreeView1.Nodes[1].Nodes.Add("OUTPUT HDMI MODE");
            this.applyCheckChildNodeTreeView1.Nodes[1].Nodes.Add("OUTPUT HDCP MODE");
            this.applyCheckChildNodeTreeView1.Nodes[1].Nodes.Add("OUTPUT HPD MASK");
            this.applyCheckChildNodeTreeView1.Nodes[1].Nodes.Add("OUTPUT DEEP COLOR");

            this.applyCheckChildNodeTreeView1.Nodes.Add("INPUT TIMING");
            this.applyCheckChildNodeTreeView1.Nodes[2].Nodes.Add("INPUT ASPECT");
            this.applyCheckChildNodeTreeView1.Nodes[2].Nodes.Add("INPUT SHARPNESS");
            this.applyCheckChildNodeTreeView1.Nodes[2].Nodes.Add("INPUT CONTRAST");
            this.applyCheckChildNodeTreeView1.Nodes[2].Nodes.Add("INPUT BRIGHTNESS");
            this.applyCheckChildNodeTreeView1.Nodes[2].Nodes.Add("INPUT HUE");
            this.applyCheckChildNodeTreeView1.Nodes[2].Nodes.Add("INPUT SATURATION");
            this.applyCheckChildNodeTreeView1.Nodes[2].Nodes.Add("INPUT GAMMA");

            this.applyCheckChildNodeTreeView1.Nodes.Add("INPUT SETTING");
            this.applyCheckChildNodeTreeView1.Nodes[3].Nodes.Add("INPUT VIDEO DETECT");
            this.applyCheckChildNodeTreeView1.Nodes[3].Nodes.Add("INPUT HDCP ENABLE");

            this.applyCheckChildNodeTreeView1.Nodes.Add("AUDIO");
            this.applyCheckChildNodeTreeView1.Nodes[4].Nodes.Add("AUDIO LEVEL");
            this.applyCheckChildNodeTreeView1.Nodes[4].Nodes.Add("AUDIO MUTE");
            this.applyCheckChildNodeTreeView1.Nodes[4].Nodes.Add("AUDIO CHANNEL");
            this.applyCheckChildNodeTreeView1.Nodes[4].Nodes.Add("AUDIO LIP SYNC");
            this.applyCheckChildNodeTreeView1.Nodes[4].Nodes.Add("AUDIO TEST TONE");

            this.applyCheckChildNodeTreeView1.Nodes.Add("EDID");
            this.applyCheckChildNodeTreeView1.Nodes[5].Nodes.Add("EDID DATA");
            this.applyCheckChildNodeTreeView1.Nodes[5].Nodes.Add("EDID DEEP COLOR");
            this.applyCheckChildNodeTreeView1.Nodes[5].Nodes.Add("EDID SPEAKER CHANNEL");
            this.applyCheckChildNodeTreeView1.Nodes[5].Nodes.Add("EDID LINEAR PCM");
            this.applyCheckChildNodeTreeView1.Nodes[5].Nodes.Add("EDID AC3 / Dolby Digital");
            this.applyCheckChildNodeTreeView1.Nodes[5].Nodes.Add("  EDID AAC");
            this.applyCheckChildNodeTreeView1.Nodes[5].Nodes.Add("  EDID Dolby Digital+");
            this.applyCheckChildNodeTreeView1.Nodes[5].Nodes.Add("  EDID DTS");
            this.applyCheckChildNodeTreeView1.Nodes[5].Nodes.Add("  EDID DTS - HD");
            this.applyCheckChildNodeTreeView1.Nodes[5].Nodes.Add("EDID Dolby TrueHD");

            this.applyCheckChildNodeTreeView1.Nodes.Add("PRESET MEMORY");
            this.applyCheckChildNodeTreeView1.Nodes[6].Nodes.Add("  PRESET STARTUP");

            this.applyCheckChildNodeTreeView1.Nodes.Add("OTHERS");
            this.applyCheckChildNodeTreeView1.Nodes[7].Nodes.Add("BUZZER");
        }
        private void ValidateNeedCopy(object sender, EventArgs e)
        {
            ChangeEnableApplyButton();
        }
        /// <summary>
        /// True when at least one grid cell is selected, which is the sole condition for enabling
        /// Apply.
        /// </summary>
        private bool IsNeedCopy()
        {
            if (this.grdGroupAddress.SelectedCells == null)
            {
                return false;
            }
            if (this.grdGroupAddress.SelectedCells.Count < 1)
            {
                return false;
            }
            return true;
        }

        private void ChangeEnableApplyButton()
        {
            if (IsNeedCopy())
            {
                this.ApplyButton.Enabled = true;
            }
            else
            {
                this.ApplyButton.Enabled = false;
            }
        }

        private void cmbVideoWallGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateGrid();
        }

        /// <summary>
        /// Refresh repaints at once, so the message is visible before a long call such as Paste
        /// blocks the UI thread.
        /// </summary>
        private void ChangeTextStatusStrip(string message)
        {
            this.toolStripStatusLabel1.Text = message;
            this.Refresh();
        }

        /// <summary>
        /// Wired to button1's Click in the designer; closes the dialog without pasting anything.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

    }
}
