/*
 * Shows a read-only grid of 16 rows, one for each input number, with the input board's signal type
 * and the input aspect read from the first unit's stored settings. Copy, paste, delete, edit and
 * escape actions on the selected rows are handed to a controller. Subscribe must run before the
 * rows are loaded, because it builds the query creator, controller and validators that loading and
 * button enabling use. Paste and delete reload every row afterwards, while copy, edit and escape
 * leave the grid as it is. The action buttons are enabled only when the selected input has an
 * input signal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesInputImageListPanel : UserControl, IFDX2MenuSettingsListPanel, IUpdatableDisplay, IVideoWallConfiguratorObserverable
    {
        private IContainer components = null;
        internal Button btnEdit;
        internal Button btnCopy;
        internal Label Label1;
        internal Button btnDelete;
        internal Button btnEscape;
        internal Button btnPaste;
        /// <summary>
        /// LoadToControls rebuilds the rows, so a row's index plus one is always its input number.
        /// </summary>
        internal DataGridView grdInput;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn clmBoard;
        private DataGridViewTextBoxColumn Column2;

        #region Globals
        private VideoWallConfiguratorObject VideoWallConfiguratorObject { get; set; }
        private ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }
        private IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }
        /// <summary>
        /// The controller is built around this same grid, so it works on the very rows that the
        /// button handlers pass to it.
        /// </summary>
        private FDX2SeriesInputImageListController Controller { get; set; }

        private InputSignalValidater InputSignalValidater { get; set; }
        private BoardValidater BoardValidater { get; set; }
        #endregion

        public FDX2SeriesInputImageListPanel()
        {
            InitializeComponent();
        }

        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            this.UnitIDs = unitIDs;
            this.VideoWallConfiguratorObject = videoWallConfiguratorObject;
            this.UpdaterCreator = new ProductModelSettingUpdaterCreator(this.VideoWallConfiguratorObject);
            this.QueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
            // Precondition: the configurator object must be an FDX2SeriesObject. With any other
            // type the cast gives null and reading PageTree throws.
            var pageTree = (this.VideoWallConfiguratorObject as FDX2SeriesObject).PageTree;

            this.Controller = new FDX2SeriesInputImageListController(unitIDs, videoWallConfiguratorObject, pageTree, this.grdInput);
            // Each validator gets its own list built from the unit IDs, and is queried through the
            // same query creator as the grid.
            this.InputSignalValidater = new InputSignalValidater(unitIDs.ToList(), this.QueryCreator);
            this.BoardValidater = new BoardValidater(unitIDs.ToList(), this.QueryCreator);
            this.LoadToControls();
        }

        public void UpdateDisplay()
        {
            this.LoadToControls();
        }

        private void InputImageListPanel_Load(object sender, EventArgs e)
        {
            // Selection tracking starts only once the control is loaded, so selection changes
            // before that leave the buttons as they are.
            this.grdInput.SelectionChanged += ChangeEnableToButtons;
        }

        private void LoadToControls()
        {
            // Clearing first keeps repeated loads from stacking up duplicate rows.
            this.grdInput.Rows.Clear();

            for (int number = 1; number <= 16; number++)
            {
                // The values are added in column order: number, board, aspect.
                this.grdInput.Rows.Add(number, GetCellTextInputBoard(number), GetCellTextInputAspect(number));
            }
        }

        private string GetCellTextInputBoard(int number)
        {
            var query = QueryCreator.GetQuery("BOARD,INPUT_BOARD");
            // The board setting is stored per board, not per input, so the input number is first
            // turned into its board number and the query is made by that.
            int boardNumber = BoadMath.GetBoardNumber(number);
            // The model is fixed to FDX_S16 whatever the unit is, so the text always follows that
            // model's table.
            ProductModel productModel = ProductModel.FDX_S16;
            // Only the first unit is read. An empty UnitIDs makes First throw, and the cast throws
            // if the stored value is not a boxed int.
            int signalType = (int)query.GetValue(this.UnitIDs.First(), boardNumber, 0);
            return InputBoard.ConvertToString(productModel, signalType);
        }

        private string GetCellTextInputAspect(int number)
        {
            var query = QueryCreator.GetQuery("INPUT_IMAGE,INPUT_ASPECT");
            int aspect = (int)query.GetValue(this.UnitIDs.First(), number, 0);
            ProductModel productModel = ProductModel.FDX_S16;
            return AspectFactory.ConvertToString(productModel, aspect);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so this loop handles at most one row.
            foreach (DataGridViewRow row in this.grdInput.SelectedRows)
            {
                this.Controller.Copy(row);
            }
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.grdInput.SelectedRows)
            {
                Controller.Paste(row);
            }
            // Reloading makes the grid show the values that were just pasted.
            this.LoadToControls();
        }

        private void btnEscape_Click(object sender, EventArgs e)
        {
            Controller.Escape();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.grdInput.SelectedRows)
            {
                Controller.Delete(row);
            }
            this.LoadToControls();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.grdInput.SelectedRows)
            {
                Controller.Edit(row);
            }
        }

        private void ChangeEnableToButtons(object sender, EventArgs e)
        {
            ChangeEnableToButtons();
        }

        public void ChangeEnableToButtons()
        {
            // Reloading the rows clears the selection for a moment; the buttons keep their state
            // then. The row index is turned back into an input number, so row 2 means input 3.
            if (this.grdInput.SelectedRows.Count < 1) return;
            int signalNumber = this.grdInput.SelectedRows[0].Index + 1;
            bool enableButtons = this.InputSignalValidater.HasInputSignal(signalNumber);
            this.btnCopy.Enabled = enableButtons;
            this.btnDelete.Enabled = enableButtons;
            this.btnPaste.Enabled = enableButtons;
            this.btnEdit.Enabled = enableButtons;
        }

        /// <summary>
        /// Disposes the designer components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The three read-only, unsortable columns must stay in the order number,
        /// board, aspect, because that is the order LoadToControls adds values in.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FDX2SeriesInputImageListPanel));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.btnEdit = new Button();
            this.btnCopy = new Button();
            this.Label1 = new Label();
            this.btnDelete = new Button();
            this.btnEscape = new Button();
            this.btnPaste = new Button();
            this.grdInput = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.clmBoard = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.grdInput)).BeginInit();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            // 
            // Label1
            // 
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.Name = "Label1";
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnEscape
            // 
            resources.ApplyResources(this.btnEscape, "btnEscape");
            this.btnEscape.Name = "btnEscape";
            this.btnEscape.UseVisualStyleBackColor = true;
            this.btnEscape.Click += new EventHandler(this.btnEscape_Click);
            // 
            // btnPaste
            // 
            resources.ApplyResources(this.btnPaste, "btnPaste");
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new EventHandler(this.btnPaste_Click);
            // 
            // grdInput
            // 
            this.grdInput.AllowUserToAddRows = false;
            this.grdInput.AllowUserToDeleteRows = false;
            this.grdInput.AllowUserToResizeColumns = false;
            this.grdInput.AllowUserToResizeRows = false;
            resources.ApplyResources(this.grdInput, "grdInput");
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.grdInput.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdInput.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdInput.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.clmBoard,
            this.Column2});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.grdInput.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdInput.MultiSelect = false;
            this.grdInput.Name = "grdInput";
            this.grdInput.ReadOnly = true;
            this.grdInput.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.grdInput.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grdInput.RowHeadersVisible = false;
            this.grdInput.RowTemplate.Height = 21;
            this.grdInput.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // Column1
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = SystemColors.Menu;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = DataGridViewTriState.False;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // clmBoard
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.clmBoard.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.clmBoard, "clmBoard");
            this.clmBoard.Name = "clmBoard";
            this.clmBoard.ReadOnly = true;
            this.clmBoard.Resizable = DataGridViewTriState.False;
            this.clmBoard.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = DataGridViewTriState.False;
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // FDX2SeriesInputImageListPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEscape);
            this.Controls.Add(this.btnPaste);
            this.Controls.Add(this.grdInput);
            this.Name = "FDX2SeriesInputImageListPanel";
            this.Load += new EventHandler(this.InputImageListPanel_Load);
            ((ISupportInitialize)(this.grdInput)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }//class
}
