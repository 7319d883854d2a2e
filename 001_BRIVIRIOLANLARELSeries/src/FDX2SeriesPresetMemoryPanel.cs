/*
 * Shows a grid of preset-memory slots and their names for the FDX2 units passed to Subscribe, and
 * lets the user load or save a slot. Subscribe builds the controller, asks the unit for every slot
 * name, fills one row per slot whose name the shared unit group holds, and adds the Load and Save
 * button columns. Only after that does it attach the click handler. A Load click sends the row's
 * slot number to the controller, and a Save click sends the slot number together with the name
 * cell's current text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BRIVIRIO.LANLARELSeries;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class FDX2SeriesPresetMemoryPanel : UserControl, IGettableStatus, IVideoWallConfiguratorObserverable
    {
        public FDX2SeriesPresetMemoryPanel()
        {
            InitializeComponent();
        }

        IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }
        private FDX2SeriesPresetMemoryController Controller { get; set; }
        private ProductModelUnitGroup ProductModelUnits { get; set; }
        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs , VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            UnitIDs = unitIDs;
            ProductModelUnits = videoWallConfiguratorObject.ProductModelUnits;
            Controller = new FDX2SeriesPresetMemoryController(unitIDs, videoWallConfiguratorObject);
            LoadControls();
            dataGridView1.CellContentClick += ClickButton;
        }

        private void PresetMemoryPanel_Load(object sender, EventArgs e)
        {
            
        }

        private void LoadControls()
        {
            GetStatus();
            LoadPresetMemory();
        }

        public bool GetStatus()
        {
            // Requests each slot's name from the unit, and returns true whatever those requests
            // do.
            for(int i = 1; i <= ProductModel.FDX_S16.PresetMemory(); i++)
            {
                Controller.GetPresetMemoryName(i);
            }
            
             return true;
        }

        private void LoadPresetMemory()
        {
            dataGridView1.Rows.Clear();

            // The slot count comes from the FDX_S16 model, and slots are numbered from 1, as in
            // GetStatus.
            for (int i = 1; i <= ProductModel.FDX_S16.PresetMemory() ; i++)
            {
                object val = null;
                // The path joins the units' product-ID part with the PRESET_MEMORY menu path for
                // slot i.
                string path = UnitIDs.ToProductIDsPartInFDX2Series() + "," +
                    BRIVIRIOAsidePath.CreatePath("PRESET_MEMORY", PresetMemoryMenu.PresetMemory.ToID(), i.ToString());
                if(ProductModelUnits.TryGetMatchValue(path, out val))
                {
                    string presetName = (string)val;
                    // The slot number is stored as a boxed int, which is the type ClickButton
                    // casts Cells[0].Value back to.
                    dataGridView1.Rows.Add(new object[] { i , presetName });
                }
            }
            // The button columns land after the two designer columns, at indexes 2 and 3, and
            // ClickButton's cases rely on that; adding them in the other order would swap Load and
            // Save.
            AddLoadButtonColumn();
            AddSaveButtonColumn();
        }

        private void AddLoadButtonColumn()
        {
            DataGridViewButtonColumn btn_Load = new DataGridViewButtonColumn();

            // With this set, every cell in the column shows the column's Text rather than a value
            // of its own.
            btn_Load.UseColumnTextForButtonValue = true;
            btn_Load.Text = "Load";

            dataGridView1.Columns.Add(btn_Load);
        }

        private void AddSaveButtonColumn()
        {
            DataGridViewButtonColumn btn_Load = new DataGridViewButtonColumn();

            btn_Load.UseColumnTextForButtonValue = true;
            btn_Load.Text = "Save";

            dataGridView1.Columns.Add(btn_Load);
        }

        private void ClickButton(object sender, DataGridViewCellEventArgs e)
        {
            // The row's No. cell gives the slot number, since a slot without a matching name has no
            // row.
            switch (e.ColumnIndex)
            {
                case 2:
                    Controller.LoadPresetMemory((int)dataGridView1.Rows[e.RowIndex].Cells[0].Value);
                    break;
                case 3:
                    // The name column is not read-only, so Save sends whatever the user has typed
                    // there.
                    string name = GetName(e.RowIndex);
                    Controller.SavePresetMemory((int)dataGridView1.Rows[e.RowIndex].Cells[0].Value, name);
                    break;
                default:
                    break;
            }
        }

        private string GetName(int rowIndex)
        {
            return dataGridView1.Rows[rowIndex].Cells[1].Value.ToString();
        }
    }
}
