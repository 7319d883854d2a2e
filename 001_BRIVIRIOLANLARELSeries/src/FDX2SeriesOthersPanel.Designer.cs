namespace BRIVIRIO.LANLARELSeries
{
    partial class FDX2SeriesOthersPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDX2SeriesOthersPanel));
            this.grpKeyLock = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkPresetLoad = new System.Windows.Forms.CheckBox();
            this.chkCh = new System.Windows.Forms.CheckBox();
            this.chkMenu = new System.Windows.Forms.CheckBox();
            this.chkLock = new System.Windows.Forms.CheckBox();
            this.grpVersion = new System.Windows.Forms.GroupBox();
            this.lblMachineName2 = new System.Windows.Forms.Label();
            this.lblFirmVer = new System.Windows.Forms.Label();
            this.grpKeyLock.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpKeyLock
            // 
            resources.ApplyResources(this.grpKeyLock, "grpKeyLock");
            this.grpKeyLock.Controls.Add(this.groupBox1);
            this.grpKeyLock.Controls.Add(this.chkLock);
            this.grpKeyLock.Name = "grpKeyLock";
            this.grpKeyLock.TabStop = false;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.chkPresetLoad);
            this.groupBox1.Controls.Add(this.chkCh);
            this.groupBox1.Controls.Add(this.chkMenu);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkPresetLoad
            // 
            resources.ApplyResources(this.chkPresetLoad, "chkPresetLoad");
            this.chkPresetLoad.Name = "chkPresetLoad";
            this.chkPresetLoad.UseVisualStyleBackColor = true;
            // 
            // chkCh
            // 
            resources.ApplyResources(this.chkCh, "chkCh");
            this.chkCh.Name = "chkCh";
            this.chkCh.UseVisualStyleBackColor = true;
            // 
            // chkMenu
            // 
            resources.ApplyResources(this.chkMenu, "chkMenu");
            this.chkMenu.Name = "chkMenu";
            this.chkMenu.UseVisualStyleBackColor = true;
            // 
            // chkLock
            // 
            resources.ApplyResources(this.chkLock, "chkLock");
            this.chkLock.Name = "chkLock";
            this.chkLock.UseVisualStyleBackColor = true;
            this.chkLock.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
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
            this.lblMachineName2.BackColor = System.Drawing.SystemColors.Control;
            this.lblMachineName2.ForeColor = System.Drawing.Color.Black;
            this.lblMachineName2.Name = "lblMachineName2";
            // 
            // lblFirmVer
            // 
            resources.ApplyResources(this.lblFirmVer, "lblFirmVer");
            this.lblFirmVer.BackColor = System.Drawing.SystemColors.Control;
            this.lblFirmVer.ForeColor = System.Drawing.Color.Black;
            this.lblFirmVer.Name = "lblFirmVer";
            // 
            // FDX2SeriesOthersPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpVersion);
            this.Controls.Add(this.grpKeyLock);
            this.Name = "FDX2SeriesOthersPanel";
            this.Load += new System.EventHandler(this.OthersPanel_Load);
            this.grpKeyLock.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpVersion.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        internal System.Windows.Forms.GroupBox grpKeyLock;
        internal System.Windows.Forms.CheckBox chkLock;
        internal System.Windows.Forms.GroupBox grpVersion;
        internal System.Windows.Forms.Label lblMachineName2;
        internal System.Windows.Forms.Label lblFirmVer;
        internal System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.CheckBox chkPresetLoad;
        internal System.Windows.Forms.CheckBox chkCh;
        internal System.Windows.Forms.CheckBox chkMenu;
    }
}
