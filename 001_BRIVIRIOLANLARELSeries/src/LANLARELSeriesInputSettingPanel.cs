/*
 * A WinForms panel that edits two input settings for a group of multi-display units: the video
 * detect count and the HDCP mode. Subscribe must run before anything else, because it stores the
 * unit IDs and unit group, creates the controller and fills the controls. Loading reads stored
 * values by a path built from the unit IDs and menu IDs, with the change handlers detached. Those
 * handlers pass user edits to the controller's setters. UpdateDisplay reloads the controls, but in
 * Synchronize mode it first needs a successful read from the unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRIVIRIO.MultiView;
using BRIVIRIO.MultiViewLegacy;

namespace BRIVIRIO.LANLARELSeries;

public class LANLARELSeriesInputSettingPanel : UserControl
{
    private System.ComponentModel.IContainer components;
    internal ComboBox cmbHDCP1;
    internal Label Label101;
    internal GroupBox GroupBox12;
    internal RadioButton optOff1;
    internal RadioButton optOn1;
    internal Label Label102;
    internal NumericUpDown numCount1;

    private LANLARELSeriesInputSettingController Controller { get; set; }
    private ProductModelUnitGroup ProductModelUnits { get; set; }
    private IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }

    public LANLARELSeriesInputSettingPanel()
    {
        this.InitializeComponent();
    }

    public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
    {
        this.UnitIDs = unitIDs;
        this.ProductModelUnits = lanlarelSeriesObject.ProductModelUnits;
        this.Controller = new(unitIDs, lanlarelSeriesObject);
        this.LoadControls();
    }

    public bool GetStatus()
    {
        // Asks the controller to read the input settings from the unit and returns whether that
        // read succeeded.
        return this.Controller.GetInputSettingFromUnit();
    }

    public void UpdateDisplay()
    {
        // In Synchronize mode, a failed read leaves the controls showing their previous values.
        if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize && !this.GetStatus())
        {
            return;
        }

        this.LoadControls();
    }

    private void LoadControls()
    {
        this.InitHDCPEnabled();

        // Detaching first means that setting Checked, Value and SelectedIndex while loading does
        // not call the controller's setters.
        this.RemoveEventHandler();

        this.LoadInputDetect();
        this.LoadHDCPEnabled();

        this.SetEventHandler();

        this.ChangeEnable();
    }

    private void SetEventHandler()
    {
        // Removing before adding keeps each handler attached once, since InitializeComponent
        // already attached them; removing a handler that is not attached does nothing.
        this.RemoveEventHandler();

        this.optOff1.CheckedChanged += this.optOff1_CheckedChanged;
        this.optOn1.CheckedChanged += this.optOn1_CheckedChanged;
        this.numCount1.ValueChanged += this.numCount1_ValueChanged;
        this.cmbHDCP1.SelectedIndexChanged += this.cmbHDCP1_SelectedIndexChanged;
    }

    private void RemoveEventHandler()
    {
        this.optOff1.CheckedChanged -= this.optOff1_CheckedChanged;
        this.optOn1.CheckedChanged -= this.optOn1_CheckedChanged;
        this.numCount1.ValueChanged -= this.numCount1_ValueChanged;
        this.cmbHDCP1.SelectedIndexChanged -= this.cmbHDCP1_SelectedIndexChanged;
    }

    private void InputSettingPanel_Load(object sender, EventArgs e)
    {
    }

    private void optOff1_CheckedChanged(object sender, EventArgs e)
    {
        this.ChageInputDetect();
        this.ChangeEnable();
    }


    private void optOn1_CheckedChanged(object sender, EventArgs e)
    {
        this.ChageInputDetect();
        this.ChangeEnable();
    }

    private void numCount1_ValueChanged(object sender, EventArgs e)
    {
        this.ChageInputDetect();
    }

    private void cmbHDCP1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The index is sent unchanged, so it follows the item order from InitHDCPEnabled: for the
        // UHD model, 0 is Disable, 1 is HDCP14 and 2 is HDCP22.
        this.Controller.SetHDCPEnabled(this.cmbHDCP1.SelectedIndex);
    }

    private void ChageInputDetect()
    {
        // If neither radio button is checked, 0 is sent, the same as off.
        var count = 0;

        if (this.optOff1.Checked)
        {
            count = 0;
        }
        else if (this.optOn1.Checked)
        {
            // The designer limits this value to 3 through 15. For example, on with 7 sends 7, and
            // switching to off sends 0.
            count = (int)this.numCount1.Value;
        }
        this.Controller.SetInputDetect(count);
    }

    private void LoadInputDetect()
    {
        object value = null;

        // The path joins the product-ID part of the units, a comma, and an aside path of input
        // setting, input video detect and input 1.
        var path = this.UnitIDs.ToProductIDsPartInLANLARELSeries()
            + "," + BRIVIRIOAsidePath.CreatePath(new[] { ProductModelMenu.InputSetting.ToID(), InputSettingMenu.InputVideoDetect.ToID(), 1.ToString() });

        if (this.ProductModelUnits.TryGetMatchValue(path, out value))
        {
            // A stored 0 selects off. Any other count selects on and is written to numCount1, so
            // it must lie within that control's 3–15 range.
            var count = (int)value;
            if (count == 0)
            {
                this.optOff1.Checked = true;
            }
            else
            {
                this.optOn1.Checked = true;
                this.numCount1.Value = count;
            }
        }
    }

    private void LoadHDCPEnabled()
    {
        object value = null;

        var path = this.UnitIDs.ToProductIDsPartInLANLARELSeries()
            + "," + BRIVIRIOAsidePath.CreatePath(new[] { ProductModelMenu.InputSetting.ToID(), InputSettingMenu.InputHDCPEnable.ToID(), 1.ToString() });

        if (this.ProductModelUnits.TryGetMatchValue(path, out value))
        {
            // The stored value is used directly as the combo index. When there is no stored value,
            // the selection is cleared.
            var index = (int)value;
            this.cmbHDCP1.SelectedIndex = index;
        }
        else
        {
            this.cmbHDCP1.SelectedIndex = -1;
        }
    }

    private void ChangeEnable()
    {
        // If neither radio button is checked, the count box keeps its current enabled state.
        if (this.optOff1.Checked)
        {
            this.numCount1.Enabled = false;
        }
        else if (this.optOn1.Checked)
        {
            this.numCount1.Enabled = true;
        }
    }

    private void InitHDCPEnabled()
    {
        this.cmbHDCP1.Items.Clear();
        // The item list depends only on the first unit's model and replaces the designer's items.
        // For any other model the list is left empty.
        switch (this.ProductModelUnits[this.UnitIDs.First().ID].ProductModel)
        {
            case ProductModel.LANLAREL_01UHD:
                this.cmbHDCP1.Items.Add(LANLAREL_Series_Multi.Properties.Resources.Disable);
                this.cmbHDCP1.Items.Add(LANLAREL_Series_Multi.Properties.Resources.HDCP14);
                this.cmbHDCP1.Items.Add(LANLAREL_Series_Multi.Properties.Resources.HDCP22);
                break;
            case ProductModel.LANLAREL_01HD:
                this.cmbHDCP1.Items.Add(LANLAREL_Series_Multi.Properties.Resources.Disable);
                this.cmbHDCP1.Items.Add(LANLAREL_Series_Multi.Properties.Resources.HDCP14);
                break;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(LANLARELSeriesInputSettingPanel));
            this.cmbHDCP1 = new ComboBox();
            this.Label101 = new Label();
            this.GroupBox12 = new GroupBox();
            this.optOff1 = new RadioButton();
            this.optOn1 = new RadioButton();
            this.Label102 = new Label();
            this.numCount1 = new NumericUpDown();
            this.GroupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCount1)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.cmbHDCP1, "cmbHDCP1");
            this.cmbHDCP1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbHDCP1.FormattingEnabled = true;
            this.cmbHDCP1.Items.AddRange(new object[] {
            resources.GetString("cmbHDCP1.Items"),
            resources.GetString("cmbHDCP1.Items1")});
            this.cmbHDCP1.Name = "cmbHDCP1";
            this.cmbHDCP1.SelectedIndexChanged += this.cmbHDCP1_SelectedIndexChanged;
            resources.ApplyResources(this.Label101, "Label101");
            this.Label101.Name = "Label101";
            resources.ApplyResources(this.GroupBox12, "GroupBox12");
            this.GroupBox12.Controls.Add(this.optOff1);
            this.GroupBox12.Controls.Add(this.optOn1);
            this.GroupBox12.Controls.Add(this.Label102);
            this.GroupBox12.Controls.Add(this.numCount1);
            this.GroupBox12.Name = "GroupBox12";
            this.GroupBox12.TabStop = false;
            resources.ApplyResources(this.optOff1, "optOff1");
            this.optOff1.Name = "optOff1";
            this.optOff1.TabStop = true;
            this.optOff1.UseVisualStyleBackColor = true;
            this.optOff1.CheckedChanged += this.optOff1_CheckedChanged;
            resources.ApplyResources(this.optOn1, "optOn1");
            this.optOn1.Name = "optOn1";
            this.optOn1.TabStop = true;
            this.optOn1.UseVisualStyleBackColor = true;
            this.optOn1.CheckedChanged += this.optOn1_CheckedChanged;
            resources.ApplyResources(this.Label102, "Label102");
            this.Label102.Name = "Label102";
            resources.ApplyResources(this.numCount1, "numCount1");
            this.numCount1.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numCount1.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numCount1.Name = "numCount1";
            this.numCount1.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numCount1.ValueChanged += this.numCount1_ValueChanged;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cmbHDCP1);
            this.Controls.Add(this.Label101);
            this.Controls.Add(this.GroupBox12);
            this.Name = "InputSettingPanel";
            this.Load += this.InputSettingPanel_Load;
            this.GroupBox12.ResumeLayout(false);
            this.GroupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCount1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
    }
}
