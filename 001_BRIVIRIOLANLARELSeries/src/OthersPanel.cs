/*
 * Shows and edits the operation-lock setting for a set of display units and, in Synchronize mode,
 * also shows the product name and firmware version. Subscribe stores the unit IDs and the shared
 * ProductModelUnits store, creates an OthersController, then fills the controls. UpdateDisplay
 * refills them later. The checkbox is filled from the store by key, and its changes go out through
 * the controller. Each load detaches the checkbox handler first and reattaches it last, so filling
 * the box is not treated as a user change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace BRIVIRIO.LANLARELSeries
{
    public class OthersPanel : UserControl
    {
        private IContainer components;

        internal GroupBox grpKeyLock;

        internal CheckBox chkLock;

        internal GroupBox grpVersion;

        internal Label lblMachineName2;

        internal Label lblFirmVer;

        /// <summary>
        /// Controller, ProductModelUnits and UnitIDs are set only in Subscribe, so calling
        /// GetStatus, UpdateDisplay or LoadControls before it fails with a null reference.
        /// </summary>
        private OthersController Controller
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

        //==================================================================================================

        public OthersPanel()
        {
            this.InitializeComponent();
        }

        //==================================================================================================

        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            this.UnitIDs = unitIDs;

            this.ProductModelUnits = lanlarelSeriesObject.ProductModelUnits;

            this.Controller = new OthersController(unitIDs, lanlarelSeriesObject);
            this.LoadControls();
        }

        public bool GetStatus()
        {
            return this.Controller.GetOperationLock();
        }

        public void UpdateDisplay()
        {
            // In Synchronize mode the panel is refreshed only when GetStatus reports true; in any
            // other mode it always reloads.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                if (!this.GetStatus())
                {
                    return;
                }
            }
            
            this.LoadControls();
        }

        private void LoadControls()
        {
            // Assigning chkLock.Checked raises CheckedChanged, so the handler is detached while
            // loading; otherwise the stored value would be sent straight back through
            // SetOperationLock.
            this.RemoveEventHandler();      

            this.ChangeVisibleControl();
            this.LoadOperationLock();
            this.LoadVersionInformation();

            this.SetEventHandler();

        }

        private void SetEventHandler()
        {
            // Removing first leaves exactly one subscription, even though InitializeComponent
            // already attached the same handler once.
            this.RemoveEventHandler();

            this.chkLock.CheckedChanged += this.chkLock_CheckedChanged;
        }

        private void RemoveEventHandler()
        {
            this.chkLock.CheckedChanged -= this.chkLock_CheckedChanged;
        }

        private void LoadOperationLock()
        {
            object value = null;

            string productidspartindfsseries = this.UnitIDs.ToProductIDsPartInLANLARELSeries();
            string path = BRIVIRIOAsidePath.CreatePath(
                ProductModelMenu.Others.ToID(),
                OthersMenu.OperationLock.ToID());

            // The lookup key is the unit-ID part from ToProductIDsPartInLANLARELSeries, a comma,
            // then the Others/OperationLock menu path.
            string key = productidspartindfsseries + "," + path;

            if (this.ProductModelUnits.TryGetMatchValue(key, out value))
            {
                int lockvalue = (int)value;

                // Only a stored 1 checks the box; 0 or any other number clears it, and a missing
                // key leaves the box as it was.
                this.chkLock.Checked = lockvalue == 1;

            }
        }

        private void LoadVersionInformation()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                VersionInformation information = null;

                // If the controller cannot read the version, both labels keep their earlier text.
                if (!this.Controller.GetVersionInformation(out information))
                {
                    return;
                }

                this.lblMachineName2.Text =
                    LANLAREL_Series_Multi.Properties.Resources.ProductName
                    + " "
                    + information.Model.ToID();

                this.lblFirmVer.Text =
                    LANLAREL_Series_Multi.Properties.Resources.Version
                    + " "
                    + information.FirmwareVersion;
            }
        }





        //==================================================================================================

        private void OthersPanel_Load(object sender, EventArgs e)
        {

        }

        private void chkLock_CheckedChanged(object sender, EventArgs e)
        {
            this.Controller.SetOperationLock(this.chkLock.Checked);
        }

        private void ChangeVisibleControl()
        {
            // Outside Synchronize mode the group keeps whatever visibility it already has.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                this.grpVersion.Visible = true;
            }
        }

        //==================================================================================================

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OthersPanel));
            this.grpKeyLock = new GroupBox();
            this.chkLock = new CheckBox();
            this.grpVersion = new GroupBox();
            this.lblMachineName2 = new Label();
            this.lblFirmVer = new Label();
            this.grpKeyLock.SuspendLayout();
            this.grpVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpKeyLock
            // 
            resources.ApplyResources(this.grpKeyLock, "grpKeyLock");
            this.grpKeyLock.Controls.Add(this.chkLock);
            this.grpKeyLock.Name = "grpKeyLock";
            this.grpKeyLock.TabStop = false;
            // 
            // chkLock
            // 
            resources.ApplyResources(this.chkLock, "chkLock");
            this.chkLock.Name = "chkLock";
            this.chkLock.UseVisualStyleBackColor = true;
            this.chkLock.CheckedChanged += this.chkLock_CheckedChanged;
            // 
            // grpVersion
            // 
            resources.ApplyResources(this.grpVersion, "grpVersion");
            this.grpVersion.Controls.Add(this.lblMachineName2);
            this.grpVersion.Controls.Add(this.lblFirmVer);
            this.grpVersion.Name = "grpVersion";
            this.grpVersion.TabStop = false;
            // 
            // lblMachineName2
            // 
            resources.ApplyResources(this.lblMachineName2, "lblMachineName2");
            this.lblMachineName2.BackColor = SystemColors.Control;
            this.lblMachineName2.ForeColor = Color.Black;
            this.lblMachineName2.Name = "lblMachineName2";
            // 
            // lblFirmVer
            // 
            resources.ApplyResources(this.lblFirmVer, "lblFirmVer");
            this.lblFirmVer.BackColor = SystemColors.Control;
            this.lblFirmVer.ForeColor = Color.Black;
            this.lblFirmVer.Name = "lblFirmVer";
            // 
            // OthersPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpVersion);
            this.Controls.Add(this.grpKeyLock);
            this.Name = "OthersPanel";
            this.Load += this.OthersPanel_Load;
            this.grpKeyLock.ResumeLayout(false);
            this.grpVersion.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }

}
