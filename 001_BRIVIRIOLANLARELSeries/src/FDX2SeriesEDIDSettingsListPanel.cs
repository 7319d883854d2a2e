/*
 * Shows one grid row per input with EDID, deep colour and frame rate, and adds an EDID Copy
 * control pair next to the base Edit button. CreateController builds the EDID controller, fills
 * the output choice with Out1..OutN, and enables the copy button by the application mode at that
 * moment. The click handler copies from the chosen output into each selected input row through
 * that same controller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LANLAREL_Series_Multi.Properties;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Inputs' EDID settings: EDID, deep colour and frame rate. EDID Copy reads the EDID of the
    /// display on the chosen output into the selected input; it talks to the unit, so it is
    /// enabled only while synchronizing.
    /// </summary>
    public class FDX2SeriesEDIDSettingsListPanel : FDX2SeriesMenuSettingsListPanel
    {
        private ComboBox cmbCopyOutput;
        private Button btnEDIDCopy;
        /// <summary>
        /// Kept as its own type, because the base controller returned from CreateController has no
        /// EDIDCopy.
        /// </summary>
        private FDX2SeriesEDIDSettingsListController Controller { get; set; }

        /// <summary>
        /// The EDID copy controls follow the Edit button, placed from its bounds so that they
        /// line up however the panel was scaled.
        /// </summary>
        public FDX2SeriesEDIDSettingsListPanel()
        {
            this.cmbCopyOutput = new ComboBox();
            this.cmbCopyOutput.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmbCopyOutput.DropDownStyle = ComboBoxStyle.DropDownList;
            // The combo box goes 8 pixels right of Edit and 2 pixels lower, so it lines up with
            // the taller button.
            this.cmbCopyOutput.Location = new Point(this.btnEdit.Right + 8, this.btnEdit.Top + 2);
            this.cmbCopyOutput.Name = "cmbCopyOutput";
            this.cmbCopyOutput.Size = new Size(60, 20);
            this.btnEDIDCopy = new Button();
            this.btnEDIDCopy.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            // The button sits 4 pixels after the combo box and matches Edit's top and height.
            this.btnEDIDCopy.Location = new Point(this.cmbCopyOutput.Right + 4, this.btnEdit.Top);
            this.btnEDIDCopy.Name = "btnEDIDCopy";
            this.btnEDIDCopy.Size = new Size(76, this.btnEdit.Height);
            this.btnEDIDCopy.Text = "EDID Copy";
            this.btnEDIDCopy.UseVisualStyleBackColor = true;
            this.btnEDIDCopy.Click += new EventHandler(this.btnEDIDCopy_Click);
            this.Controls.Add(this.cmbCopyOutput);
            this.Controls.Add(this.btnEDIDCopy);
        }

        protected override string[] ColumnHeaders => new[] { "Input", "EDID", "Deep Color", "Frame Rate" };

        protected override int Count => ProductModel.Input();

        protected override FDX2SeriesMenuSettingsListController CreateController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, PageTree pageTree, DataGridView dataGridView)
        {
            this.Controller = new FDX2SeriesEDIDSettingsListController(unitIDs, videoWallConfiguratorObject, pageTree, dataGridView);
            this.cmbCopyOutput.Items.Clear();
            // The items are refilled on each CreateController call, so a model with another output
            // count gets a list of the right length.
            this.cmbCopyOutput.Items.AddRange(Enumerable.Range(1, ProductModel.Output()).Select(s => (object)("Out" + s)).ToArray());
            // Out1 is preselected, so SelectedIndex is never -1 when the button is clicked.
            this.cmbCopyOutput.SelectedIndex = 0;
            // The mode is checked only here, so the button state holds until the controller is
            // created again.
            this.btnEDIDCopy.Enabled = ApplicationMode.CurrentMode == ApplicationModeType.Synchronize;
            return this.Controller;
        }

        protected override object[] GetRowValues(int number)
        {
            return new object[] {
                EDIDDataFactory.ConvertToString(ProductModel, (int)GetValue("EDID,RESOLUTION", number)),
                DeepColorInputFactory.ConvertToString(ProductModel, (int)GetValue("EDID,DEEP_COLOR", number)),
                FrameRate.ConvertToString(ProductModel, (int)GetValue("EDID,FRAME_RATE", number))
            };
        }

        protected override bool IsEditable(int number)
        {
            // A row can be edited only when its input slot holds an HDMI or HDBaseT board.
            return BoardValidater.HasHDMIOrHDBaseTnputBoard(number);
        }

        private void btnEDIDCopy_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.ConfirmEDIDCopy, Resources.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Output and input numbers are 1-based: with Out2 chosen and the first row selected,
            // this calls EDIDCopy(2, 1).
            foreach (DataGridViewRow row in this.grdList.SelectedRows)
            {
                // A failed copy means the unit could not read the display's EDID.
                if (!this.Controller.EDIDCopy(this.cmbCopyOutput.SelectedIndex + 1, row.Index + 1))
                {
                    MessageBox.Show(Resources.FailedReadingEDIDData, Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Rows copied before a failure stay copied, and no later row is tried.
                    return;
                }
            }
            MessageBox.Show(Resources.Copied, Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
