/*
 * Shows and edits output settings for a group of multi-display units. Subscribe must run first. It
 * stores the unit IDs and model data, creates the controller, fills two lists according to the
 * first unit's product model, and then loads every control. Each loader builds a lookup key from
 * the unit IDs and a menu path, reads a stored value and sets a control. Event handlers are
 * detached while this happens, so only user edits reach the controller's Set methods.
 * UpdateDisplay repeats the load, and in Edit mode it first re-reads the units.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class OutputSettingPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Created in Subscribe and null before that, so GetStatus and UpdateDisplay need Subscribe
        /// to have run first.
        /// </summary>
        private LANLARELOutputSettingController Controller { get; set; }
        /// <summary>
        /// Read by every Load method through TryGetMatchValue, and indexed by unit ID to find the
        /// product model that decides the list contents.
        /// </summary>
        private ProductModelUnitGroup ProductModelUnits { get; set; }
        /// <summary>
        /// The first ID picks the product model; all IDs together form the key prefix through
        /// ToProductIDsPartInLANLARELSeries.
        /// </summary>
        private IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }

        public OutputSettingPanel()
        {            
            InitializeComponent();
        }

        /// <summary>
        /// The lists are filled before LoadControls because loading sets SelectedIndex, and an
        /// index past the item count throws. An empty unitIDs makes First() throw in the Init
        /// methods.
        /// </summary>
        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            UnitIDs = unitIDs;
            ProductModelUnits = lanlarelSeriesObject.ProductModelUnits;
            Controller = new LANLARELOutputSettingController(unitIDs, lanlarelSeriesObject);

            InitOutputModeComboBox();
            InitOutputHDMIModeComboBox();
            LoadControls();
        }

        /// <summary>
        /// Returns whatever the controller's GetOutputSettingFromUnit reports.
        /// </summary>
        public bool GetStatus() => Controller.GetOutputSettingFromUnit();

        public void UpdateDisplay()
        {
            // Thanks to short-circuiting, GetStatus is called only in Edit mode; if that read
            // fails, the controls keep their current values. In other modes the stored values are
            // reloaded without a read.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Edit &&
                !this.GetStatus()) return;

            LoadControls();
        }

        private void LoadControls()
        {
            // Setting SelectedIndex, Checked or Value in code raises the change events; detaching
            // the handlers first stops the loaded values from being sent back through the
            // controller's setters.
            RemoveEventHandler();

            LoadOutputMode();
            LoadHDMI();
            LoadOutputHDCP();
            LoadHotPlugOffMask();
            LoadDeepColor();

            SetEventHandler();
        }

        private void SetEventHandler()
        {
            // Removing first ensures each handler is attached once, even though the designer
            // already attached them. Removing a handler that is not attached does nothing, and a
            // new delegate with the same target and method matches the one attached earlier.
            RemoveEventHandler();

            this.cmbOutputMode.SelectedIndexChanged += new EventHandler(this.cmbOutputMode_SelectedIndexChanged);
            this.cmbHDMI.SelectedIndexChanged += new EventHandler(this.cmbHDMI_SelectedIndexChanged);
            this.cmbOutputHDCP.SelectedIndexChanged += new EventHandler(this.cmbOutputHDCP_SelectedIndexChanged);
            this.optOff.CheckedChanged += new EventHandler(this.optOff_CheckedChanged);
            this.optOn.CheckedChanged += new EventHandler(this.optOn_CheckedChanged);
            this.numCount.ValueChanged += new EventHandler(this.numCount_ValueChanged);
            this.CmbDeepColor.SelectedIndexChanged += new EventHandler(this.CmbDeepColor_SelectedIndexChanged);
        }

        private void RemoveEventHandler()
        {
            this.cmbOutputMode.SelectedIndexChanged -= new EventHandler(this.cmbOutputMode_SelectedIndexChanged);
            this.cmbHDMI.SelectedIndexChanged -= new EventHandler(this.cmbHDMI_SelectedIndexChanged);
            this.cmbOutputHDCP.SelectedIndexChanged -= new EventHandler(this.cmbOutputHDCP_SelectedIndexChanged);
            this.optOff.CheckedChanged -= new EventHandler(this.optOff_CheckedChanged);
            this.optOn.CheckedChanged -= new EventHandler(this.optOn_CheckedChanged);
            this.numCount.ValueChanged -= new EventHandler(this.numCount_ValueChanged);
            this.CmbDeepColor.SelectedIndexChanged -= new EventHandler(this.CmbDeepColor_SelectedIndexChanged);
        }

        private void OutputSettingPanel_Load(object sender, EventArgs e)
        {
        }

        private void cmbOutputMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index itself is the value passed on. LoadOutputMode sets the index
            // straight from the stored number, so a stored 2 selects the third item and choosing
            // it passes 2 again.
            this.Controller.SetOutputMode(this.cmbOutputMode.SelectedIndex);
        }

        private void cmbHDMI_SelectedIndexChanged(object sender, EventArgs e)
        {
             this.Controller.SetHDMIMode(this.cmbHDMI.SelectedIndex);
        }

        private void cmbOutputHDCP_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Controller.SetHDCPMode(this.cmbOutputHDCP.SelectedIndex);
        }

        private void optOff_CheckedChanged(object sender, EventArgs e)
        {
            this.ChangeHotPlugOffMask();
        }

        private void optOn_CheckedChanged(object sender, EventArgs e)
        {
            this.ChangeHotPlugOffMask();
        }

        private void numCount_ValueChanged(object sender, EventArgs e)
        {
            this.ChangeHotPlugOffMask();
        }

        private void CmbDeepColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Controller.SetDeepColor(CmbDeepColor.SelectedIndex);
        }

        /// <summary>
        /// A mask value of 1 stands for Off. With On, the value comes from numCount, which the
        /// designer limits to 2–15 with a default of 10. For example, choosing On at 10 sends 10.
        /// If neither radio button is checked, 1 is sent. Switching between the radio buttons
        /// changes both of them, so this method may run once for each handler.
        /// </summary>
        private void ChangeHotPlugOffMask()
        {
            int hotPlugOffMaskCount = 1;
            if (this.optOff.Checked)
            {
                // Off
                hotPlugOffMaskCount = 1;
            }
            else if (this.optOn.Checked)
            {
                // On
                hotPlugOffMaskCount = (int)this.numCount.Value;
            }
            
            // Updates numCount's enabled state before sending, so the control matches the chosen
            // mode.
            ChangeEnabledCountTextBox();
            this.Controller.SetHotPlugOffMask(hotPlugOffMaskCount);
        }

        private void LoadOutputMode()
        {
            object value = null;
            // The key is the product ID part, a comma, and then a path built from the
            // OutputSetting menu ID, the OutputMode item ID and "1". The other loaders use the
            // same pattern with their own item ID.
            var absoluteOutputMode = $"{UnitIDs.ToProductIDsPartInLANLARELSeries()},{BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputSetting.ToID(), OutputSettingMenu.OutputMode.ToID(), 1.ToString())}";
            var getResult = ProductModelUnits.TryGetMatchValue(absoluteOutputMode, out value);

            if (getResult)
            {
                // This unbox needs the stored object to be a boxed int; any other type throws
                // InvalidCastException.
                int result = (int)value;
                this.cmbOutputMode.SelectedIndex = result;
            }
            else
            {
                // With no matching value, -1 leaves the list with no selection.
                this.cmbOutputMode.SelectedIndex = -1;
            }
        }

        private void LoadHDMI()
        {
            object value = null;
            var absoluteHMIMode = $"{UnitIDs.ToProductIDsPartInLANLARELSeries()},{BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputSetting.ToID(), OutputSettingMenu.OutputHDMIMode.ToID(), 1.ToString())}";
            var getResult = ProductModelUnits.TryGetMatchValue(absoluteHMIMode, out value);
            
            if (getResult)
            {
                int result = (int)value;
                this.cmbHDMI.SelectedIndex = result;
            }
            else
            {
                this.cmbHDMI.SelectedIndex = -1;
            }
        }

        private void LoadOutputHDCP()
        {
            object value = null;
            var absoluteHDCPMode = $"{UnitIDs.ToProductIDsPartInLANLARELSeries()},{BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputSetting.ToID(), OutputSettingMenu.OutputHDCPMode.ToID(), 1.ToString())}";
            var getResult = ProductModelUnits.TryGetMatchValue(absoluteHDCPMode, out value);

            if (getResult)
            {
                int result = (int)value;
                this.cmbOutputHDCP.SelectedIndex = result;
            }
            else
            {
                this.cmbOutputHDCP.SelectedIndex = -1;
            }
        }

        private void LoadHotPlugOffMask()
        {
            object value = null;
            var absoluteHotPlugOffMask = $"{UnitIDs.ToProductIDsPartInLANLARELSeries()},{BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputSetting.ToID(), OutputSettingMenu.HotPlugOffMask.ToID(), 1.ToString())}";
            var getResult = ProductModelUnits.TryGetMatchValue(absoluteHotPlugOffMask, out value);

            if (getResult)
            {
                int result = (int)value;

                // Matches the 1 that ChangeHotPlugOffMask writes for Off. Any other value counts
                // as On and is shown as the count.
                if (result == 0x1)
                {
                    this.optOff.Checked = true;
                }
                else
                {
                    this.optOn.Checked = true;
                    // The NumericUpDown Value setter throws for numbers outside 2–15, so stored On
                    // values are expected in that range.
                    this.numCount.Value = result;
                }
                // The handlers are detached during loading, so ChangeHotPlugOffMask does not run
                // and the enabled state is set here. If the lookup fails, this method changes
                // nothing, unlike the other loaders, which clear their selection.
                this.ChangeEnabledCountTextBox();
            }
        }

        private void LoadDeepColor()
        {
            object value = null;
            var absoluteDeepColor = $"{UnitIDs.ToProductIDsPartInLANLARELSeries()},{BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputSetting.ToID(), OutputSettingMenu.DeepColorOutput.ToID(), 1.ToString())}";
            var getResult = ProductModelUnits.TryGetMatchValue(absoluteDeepColor, out value);

            if (getResult)
            {
                int result = (int)value;
                this.CmbDeepColor.SelectedIndex = result;
            }
            else
            {
                this.CmbDeepColor.SelectedIndex = -1;
            }
        }

        private void InitOutputModeComboBox()
        {
            this.cmbOutputMode.Items.Clear();
            // Only the first unit's model is checked. The UHD model gets five entries; the HD
            // model gets the same first four without the last. Any other model leaves the list
            // empty.
            switch (ProductModelUnits[UnitIDs.First().ID].ProductModel)
            {
                case ProductModel.LANLAREL_01UHD:
                    this.cmbOutputMode.Items.Add(LANLAREL_Series_Multi.Properties.Resources.HDMIRGB);
                    this.cmbOutputMode.Items.Add(LANLAREL_Series_Multi.Properties.Resources.DVI);
                    this.cmbOutputMode.Items.Add(LANLAREL_Series_Multi.Properties.Resources.HDMI422);
                    this.cmbOutputMode.Items.Add(LANLAREL_Series_Multi.Properties.Resources.HDMI444);
                    this.cmbOutputMode.Items.Add(LANLAREL_Series_Multi.Properties.Resources.HDMI420);
                    break;
                case ProductModel.LANLAREL_01HD:
                    this.cmbOutputMode.Items.Add(LANLAREL_Series_Multi.Properties.Resources.HDMIRGB);
                    this.cmbOutputMode.Items.Add(LANLAREL_Series_Multi.Properties.Resources.DVI);
                    this.cmbOutputMode.Items.Add(LANLAREL_Series_Multi.Properties.Resources.HDMI422);
                    this.cmbOutputMode.Items.Add(LANLAREL_Series_Multi.Properties.Resources.HDMI444);
                    break;
                default:
                    break;
            }
        }

        private void InitOutputHDMIModeComboBox()
        {
            this.cmbHDMI.Items.Clear();
            // The UHD model gets five entries and the HD model gets the first three. Any other
            // model leaves the list empty, and Items.Clear also removes the items the designer
            // added.
            switch (ProductModelUnits[UnitIDs.First().ID].ProductModel)
            {
                case ProductModel.LANLAREL_01UHD:
                    // This list replaces the three items set in the designer. Here LANLAREL_7WT offers
                    // five choices and LANLAREL_5K_0T_V2 offers three.
                    this.cmbHDMI.Items.Add(LANLAREL_Series_Multi.Properties.Resources.Off);
                    this.cmbHDMI.Items.Add(LANLAREL_Series_Multi.Properties.Resources.Error1);
                    this.cmbHDMI.Items.Add(LANLAREL_Series_Multi.Properties.Resources.Always1);
                    this.cmbHDMI.Items.Add(LANLAREL_Series_Multi.Properties.Resources.Error2);
                    this.cmbHDMI.Items.Add(LANLAREL_Series_Multi.Properties.Resources.Always2);
                    break;
                case ProductModel.LANLAREL_01HD:
                    this.cmbHDMI.Items.Add(LANLAREL_Series_Multi.Properties.Resources.Off);
                    this.cmbHDMI.Items.Add(LANLAREL_Series_Multi.Properties.Resources.Error1);
                    this.cmbHDMI.Items.Add(LANLAREL_Series_Multi.Properties.Resources.Always1);
                    break;
                default:
                    break;
            }
        }

        private void ChangeEnabledCountTextBox()
        {
            // numCount is enabled only for On. If neither radio button is checked, its enabled
            // state stays as it was.
            if (this.optOff.Checked)
            {
                // Off
                this.numCount.Enabled = false;
            }
            else if(this.optOn.Checked)
            {
                // On
                this.numCount.Enabled = true;
            }
        }
    }
}
