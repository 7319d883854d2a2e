/*
 * Lists preset-memory slots for a set of display units in a grid and lets the user load or save
 * each slot through a PresetMemoryController. Subscribe stores the unit IDs and the shared
 * ProductModelUnits store, creates the controller, fills the grid, and only then attaches the
 * click handler. The slot count comes from ProductModel.LANLAREL_01UHD.PresetMemory() whatever
 * units are given. After the rows are built, Load and Save button columns are appended, and clicks
 * on them are routed by column index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class PresetMemoryPanel : UserControl
    {
        private IContainer components;

        private DataGridView dataGridView1;

        private DataGridViewTextBoxColumn Column1;

        private DataGridViewTextBoxColumn Column2;

        private PresetMemoryController Controller
        {
            get;
            set;
        }

        private ProductModelUnitGroup ProductModelUnits
        {
            get;
            set;
        }

        private IEnumerable<MultiDisplayUnitID> UnitIDs
        {
            get;
            set;
        }

        public PresetMemoryPanel()
        {
            this.InitializeComponent();
        }

        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            this.UnitIDs = unitIDs;

            this.ProductModelUnits = lanlarelSeriesObject.ProductModelUnits;

            this.Controller = new PresetMemoryController(unitIDs, lanlarelSeriesObject);

            this.LoadControls();

            this.dataGridView1.CellContentClick += ClickButton;
        }

        private void PresetMemoryPanel_Load(object sender, EventArgs e)
        {

        }

        private void LoadControls()
        {
            // Names are requested from the controller for slots 1 through PresetMemory() before
            // the rows are built from stored values.
            this.GetStatus();

            this.LoadPresetMemory();
        }


        public void GetStatus()
        {
            // Each call's return value is not used here; the grid reads names afterwards from
            // ProductModelUnits, not from these calls.
            for (int index = 1; index <= ProductModel.LANLAREL_01UHD.PresetMemory(); index++)
            {
                this.Controller.GetPresetMemoryName(index);
            }
        }

        private void LoadPresetMemory()
        {
            // Rows are cleared so that a reload does not append to the rows already shown.
            this.dataGridView1.Rows.Clear();

            for (int index = 1; index <= ProductModel.LANLAREL_01UHD.PresetMemory(); index++)
            {
                object value = null;

                string productidspartindfsseries = this.UnitIDs.ToProductIDsPartInLANLARELSeries();

                string path = BRIVIRIOAsidePath.CreatePath(
                    ProductModelMenu.PresetMemory.ToID(),
                    PresetMemoryMenu.PresetMemory.ToID(),
                    index.ToString());

                // For slot 3 the key is the unit-ID part, a comma, then the path built from the
                // PresetMemory menu IDs and "3".
                string key = productidspartindfsseries + "," + path;

                if (this.ProductModelUnits.TryGetMatchValue(key, out value))
                {
                    // The stored value is cast to string, and the row keeps the int index in the
                    // No. cell, which ClickButton later casts back to int.
                    string name = (string)value;

                    this.dataGridView1.Rows.Add(new object[] { index, name });
                }
            }

            // These come after the two designer columns, so Load lands at column index 2 and Save
            // at 3, matching the cases in ClickButton.
            this.AddLoadButtonColumn();
            this.AddSaveButtonColumn();
        }

        private void AddLoadButtonColumn()
        {
            DataGridViewButtonColumn dataGridViewButtonColumn = new DataGridViewButtonColumn();
            // With UseColumnTextForButtonValue, every button cell shows the column's Text rather
            // than a cell value.
            dataGridViewButtonColumn.UseColumnTextForButtonValue = true;
            dataGridViewButtonColumn.Text = "Load";

            this.dataGridView1.Columns.Add(dataGridViewButtonColumn);
        }

        private void AddSaveButtonColumn()
        {
            DataGridViewButtonColumn dataGridViewButtonColumn = new DataGridViewButtonColumn();
            dataGridViewButtonColumn.UseColumnTextForButtonValue = true;
            dataGridViewButtonColumn.Text = "Save";

            this.dataGridView1.Columns.Add(dataGridViewButtonColumn);
        }

        void ClickButton(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks in the No. and Name columns (0 and 1) match no case and are ignored. The slot
            // number is the row's No. cell, since a slot without a matching name has no row.
            switch (e.ColumnIndex)
            {
                case 2:
                    this.Controller.LoadPresetMemory((int)this.dataGridView1.Rows[e.RowIndex].Cells[0].Value);
                    break;
                case 3:
                    string name = GetName(e.RowIndex);
                    // Save sends the Name cell's current text, and that column is not read-only,
                    // so an edit the user typed becomes the saved name.
                    this.Controller.SavePresetMemory((int)this.dataGridView1.Rows[e.RowIndex].Cells[0].Value, name);
                    break;
            }
        }


        private string GetName(int rowIndex)
        {
            // Reads the Name cell (column 1) as text; the cell must hold a value, since ToString
            // is called on it directly.
            return this.dataGridView1.Rows[rowIndex].Cells[1].Value.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Column1,
                this.Column2});
            this.dataGridView1.Location = new Point(24, 19);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new Size(440, 298);
            this.dataGridView1.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "No.";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 50;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Name";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 150;
            // 
            // PresetMemoryPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Name = "PresetMemoryPanel";
            this.Size = new Size(545, 339);
            this.Load += this.PresetMemoryPanel_Load;
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
