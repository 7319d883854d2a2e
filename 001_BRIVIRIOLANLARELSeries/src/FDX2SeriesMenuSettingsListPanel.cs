using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Grid of the numbered entries of one settings menu, one row per entry. The buttons hand the
    /// selected row to the menu's list controller for copy, paste, escape, delete (reset to the
    /// defaults) and edit; each menu's panel gives the controller, the columns and the cell texts.
    /// </summary>
    public abstract partial class FDX2SeriesMenuSettingsListPanel : UserControl, IFDX2MenuSettingsListPanel, IUpdatableDisplay, IVideoWallConfiguratorObserverable
    {
        #region Globals
        protected IEnumerable<MultiDisplayUnitID> UnitIDs { get; private set; }
        protected ProductModelSettingQueryCreator QueryCreator { get; private set; }
        protected InputSignalValidater InputSignalValidater { get; private set; }
        protected BoardValidater BoardValidater { get; private set; }
        private FDX2SeriesMenuSettingsListController Controller { get; set; }
        /// <summary>
        /// Paste and escape need an entry copied first; the controller throws without one.
        /// </summary>
        private bool IsCopied { get; set; }
        #endregion

        protected FDX2SeriesMenuSettingsListPanel()
        {
            InitializeComponent();
        }

        #region Menu
        /// <summary>
        /// Column headers: the entry number first, then one for each value GetRowValues gives.
        /// </summary>
        protected abstract string[] ColumnHeaders { get; }

        /// <summary>
        /// Number of entries of the menu on the unit.
        /// </summary>
        protected abstract int Count { get; }

        protected abstract FDX2SeriesMenuSettingsListController CreateController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, PageTree pageTree, DataGridView dataGridView);

        /// <summary>
        /// Cell values of one entry, after its number.
        /// </summary>
        protected abstract object[] GetRowValues(int number);

        /// <summary>
        /// Whether the entry can be copied, pasted, deleted and edited.
        /// </summary>
        protected virtual bool IsEditable(int number)
        {
            return true;
        }
        #endregion

        /// <summary>
        /// The configurator object must be an FDX2SeriesObject, because the controller needs its
        /// page tree.
        /// </summary>
        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            this.UnitIDs = unitIDs;
            this.QueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
            this.InputSignalValidater = new InputSignalValidater(unitIDs.ToList(), this.QueryCreator);
            this.BoardValidater = new BoardValidater(unitIDs.ToList(), this.QueryCreator);
            this.Controller = CreateController(unitIDs, videoWallConfiguratorObject, ((FDX2SeriesObject)videoWallConfiguratorObject).PageTree, this.grdList);
            this.grdList.Rows.Clear();
            this.grdList.Columns.Clear();
            foreach (var header in ColumnHeaders)
            {
                var column = new DataGridViewTextBoxColumn { HeaderText = header, SortMode = DataGridViewColumnSortMode.NotSortable };
                this.grdList.Columns.Add(column);
            }
            this.LoadToControls();
        }

        public void UpdateDisplay()
        {
            this.LoadToControls();
        }

        /// <summary>
        /// Reads a stored value of the first unit; the units of one dialog share their product.
        /// </summary>
        protected object GetValue(string key, int number)
        {
            return this.QueryCreator.GetQuery(key).GetValue(this.UnitIDs.First(), number, 0);
        }

        protected ProductModel ProductModel => this.UnitIDs.First().Model;

        /// <summary>
        /// Rows are added once and later only get new values, so the selection and the copy mark
        /// stay. Row index i holds entry i + 1.
        /// </summary>
        private void LoadToControls()
        {
            for (int number = 1; number <= Count; number++)
            {
                var values = new object[] { number }.Concat(GetRowValues(number)).ToArray();
                if (this.grdList.Rows.Count < number)
                {
                    this.grdList.Rows.Add(values);
                }
                else
                {
                    this.grdList.Rows[number - 1].SetValues(values);
                }
            }
            this.ChangeEnableToButtons();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so these loops handle at most one row.
            foreach (DataGridViewRow row in this.grdList.SelectedRows)
            {
                this.Controller.Copy(row);
                this.IsCopied = true;
            }
            this.ChangeEnableToButtons();
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.grdList.SelectedRows)
            {
                this.Controller.Paste(row);
            }
            this.LoadToControls();
        }

        private void btnEscape_Click(object sender, EventArgs e)
        {
            this.Controller.Escape();
            this.IsCopied = false;
            this.ChangeEnableToButtons();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.grdList.SelectedRows)
            {
                this.Controller.Delete(row);
            }
            this.LoadToControls();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.grdList.SelectedRows)
            {
                this.Controller.Edit(row);
            }
        }

        private void grdList_SelectionChanged(object sender, EventArgs e)
        {
            this.ChangeEnableToButtons();
        }

        public void ChangeEnableToButtons()
        {
            // Without a selected row, or before Subscribe, the buttons keep their state.
            if (this.Controller == null || this.grdList.SelectedRows.Count < 1)
            {
                return;
            }
            bool enableButtons = this.IsEditable(this.grdList.SelectedRows[0].Index + 1);
            this.btnCopy.Enabled = enableButtons;
            this.btnDelete.Enabled = enableButtons;
            this.btnEdit.Enabled = enableButtons;
            this.btnPaste.Enabled = enableButtons && this.IsCopied;
            this.btnEscape.Enabled = this.IsCopied;
        }
    }
}
