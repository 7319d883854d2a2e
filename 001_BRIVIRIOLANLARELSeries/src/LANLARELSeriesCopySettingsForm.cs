/*
 * Shows a modal dialog that copies one unit's settings to chosen units of a video wall group. The
 * caller uses the ShowDialog overload that takes a unit ID and the multi object. That overload
 * stores both and builds the copy controller before the form loads, because the Load handler reads
 * them. Load fills the group list and the grid, and only then wires the grid and combo handlers.
 * Apply passes the source ID and the unit IDs kept in the selected rows' Tags to the controller's
 * Paste.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Copies the settings of one source unit to the units picked from a video wall group.
    /// </summary>
    public partial class LANLARELSeriesCopySettingsForm : Form
    {
        #region Variables
        private MultiDisplayUnitID SourceUnitID { get; set; }
        private LANLARELSeriesMultiObject LANLARELSeriesObject { get; set; }
        /// <summary>
        /// Built in ShowDialog from the same multi object; Apply is its only user here.
        /// </summary>
        private LANLARELSeriesCopySettingsController Controller { get; set; }
        #endregion
        #region Constructor
        public LANLARELSeriesCopySettingsForm()
        {
            InitializeComponent();
        }
        #endregion
        #region event
        /// <summary>
        /// The source unit's group is picked first, so the grid starts with the units beside it.
        /// </summary>
        private void LANLARELSeriesCopySettingsForm_Load(object sender, EventArgs e)
        {
            this.lblCopySource.Text = this.SourceUnitID.IPAddress;
            foreach (var group in this.LANLARELSeriesObject.MultiDisplayGroups)
            {
                this.cmbVideoWallGroup.Items.Add(group);
            }
            this.cmbVideoWallGroup.DisplayMember = "Name";
            // Handlers are not wired yet, so this selection does not fire SelectedIndexChanged,
            // and the explicit call below fills the grid. If no listed group matches, nothing is
            // selected and the grid stays empty.
            this.cmbVideoWallGroup.SelectedItem = this.LANLARELSeriesObject.SearchGroup(this.SourceUnitID.ID);
            UpdateGrid();
            ChangeEnableApplyButton();
            // Wired last so the initial fill, and the selection changes from adding and clearing
            // rows, do not run the handlers before setup ends.
            SetEventHanlder();
        }
        #endregion
        #region Method

        /// <summary>
        /// Both arguments must be set before the form loads; a null one throws ArgumentException.
        /// </summary>
        public void ShowDialog(MultiDisplayUnitID unitID, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            if (unitID == null)
            {
                throw new ArgumentException();
            }
            if (lanlarelSeriesObject == null)
            {
                throw new ArgumentException();
            }
            this.SourceUnitID = unitID;
            this.LANLARELSeriesObject = lanlarelSeriesObject;
            this.Controller = new LANLARELSeriesCopySettingsController(lanlarelSeriesObject);
            // Form.ShowDialog blocks until the dialog closes, and Load runs inside it with the
            // fields above already set.
            base.ShowDialog();
        }
        private void SetEventHanlder()
        {
            this.grdGroupAddress.SelectionChanged += new EventHandler(this.ValidateNeedCopy);
            this.cmbVideoWallGroup.SelectedIndexChanged += new EventHandler(this.cmbVideoWallGroup_SelectedIndexChanged);
        }
        private void ApplyButton_Click(object sender, EventArgs e)
        {
            this.ApplyButton.Enabled = false;
            this.ChangeTextStatusStrip(LANLAREL_Series_Multi.Properties.Resources.PleaseWait);

            try
            {
                // An exception from Paste is not caught here, but the finally block still clears
                // the status and re-enables Apply before the exception propagates.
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
        /// Lists the members of the selected group by IP address, leaving out the source unit. Each
        /// row's Tag holds its unit ID.
        /// </summary>
        private void UpdateGrid()
        {
            this.grdGroupAddress.Rows.Clear();
            var select = (MultiDisplayGroup)this.cmbVideoWallGroup.SelectedItem;
            if (select == null)
            {
                return;
            }
            foreach (var item in this.LANLARELSeriesObject.GetIDs(select.Name))
            {
                // Compared by ID, so the source unit never becomes its own destination even when
                // it belongs to the selected group.
                if (item.ID != this.SourceUnitID.ID)
                {
                    int row = this.grdGroupAddress.Rows.Add(new object[] { item.IPAddress });
                    this.grdGroupAddress.Rows[row].Tag = item;
                }
            }
            // Leaves no row selected after a rebuild; once handlers are wired, SelectionChanged
            // then disables Apply until the user picks a destination.
            this.grdGroupAddress.ClearSelection();
        }
        private List<MultiDisplayUnitID> GetSelectID()
        {
            List<MultiDisplayUnitID> selectUnitIDs = new List<MultiDisplayUnitID>();
            foreach (DataGridViewRow item in this.grdGroupAddress.SelectedRows)
            {
                // UpdateGrid stored the unit ID in each row's Tag, so the cast returns that same
                // ID.
                selectUnitIDs.Add((MultiDisplayUnitID)item.Tag);
            }

            return selectUnitIDs;
        }
        private void ValidateNeedCopy(object sender, EventArgs e)
        {
            ChangeEnableApplyButton();
        }
        /// <summary>
        /// Apply is enabled only while at least one destination row is selected.
        /// </summary>
        private void ChangeEnableApplyButton()
        {
            this.ApplyButton.Enabled = this.grdGroupAddress.SelectedRows.Count > 0;
        }

        private void cmbVideoWallGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilding the grid drops the earlier selection, so rows picked in another group are
            // not sent.
            UpdateGrid();
        }

        private void ChangeTextStatusStrip(string message)
        {
            this.toolStripStatusLabel1.Text = message;
            // The click handlers run on the UI thread, so the label is repainted now, before the
            // blocking Paste call.
            this.Refresh();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

    }
}
