namespace BRIVIRIO.LANLARELSeries
{
    partial class PresetMemorySettingPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PresetMemorySettingPanel));
            this.lblPresetMemoryNumber = new System.Windows.Forms.Label();
            this.cmbPresetMemory = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPresetMemoryName = new System.Windows.Forms.Label();
            this.rtxtPresetMemoryInfo = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // lblPresetMemoryNumber
            // 
            resources.ApplyResources(this.lblPresetMemoryNumber, "lblPresetMemoryNumber");
            this.lblPresetMemoryNumber.Name = "lblPresetMemoryNumber";
            // 
            // cmbPresetMemory
            // 
            resources.ApplyResources(this.cmbPresetMemory, "cmbPresetMemory");
            this.cmbPresetMemory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPresetMemory.FormattingEnabled = true;
            this.cmbPresetMemory.Items.AddRange(new object[] {
            resources.GetString("cmbPresetMemory.Items"),
            resources.GetString("cmbPresetMemory.Items1"),
            resources.GetString("cmbPresetMemory.Items2"),
            resources.GetString("cmbPresetMemory.Items3"),
            resources.GetString("cmbPresetMemory.Items4"),
            resources.GetString("cmbPresetMemory.Items5"),
            resources.GetString("cmbPresetMemory.Items6"),
            resources.GetString("cmbPresetMemory.Items7"),
            resources.GetString("cmbPresetMemory.Items8"),
            resources.GetString("cmbPresetMemory.Items9"),
            resources.GetString("cmbPresetMemory.Items10"),
            resources.GetString("cmbPresetMemory.Items11"),
            resources.GetString("cmbPresetMemory.Items12"),
            resources.GetString("cmbPresetMemory.Items13"),
            resources.GetString("cmbPresetMemory.Items14"),
            resources.GetString("cmbPresetMemory.Items15")});
            this.cmbPresetMemory.Name = "cmbPresetMemory";
            this.cmbPresetMemory.SelectedIndexChanged += new System.EventHandler(this.cmbPresetMemory_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblPresetMemoryName
            // 
            resources.ApplyResources(this.lblPresetMemoryName, "lblPresetMemoryName");
            this.lblPresetMemoryName.Name = "lblPresetMemoryName";
            // 
            // rtxtPresetMemoryInfo
            // 
            resources.ApplyResources(this.rtxtPresetMemoryInfo, "rtxtPresetMemoryInfo");
            this.rtxtPresetMemoryInfo.Name = "rtxtPresetMemoryInfo";
            this.rtxtPresetMemoryInfo.ReadOnly = true;
            // 
            // PresetMemorySettingPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPresetMemoryName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbPresetMemory);
            this.Controls.Add(this.lblPresetMemoryNumber);
            this.Controls.Add(this.rtxtPresetMemoryInfo);
            this.Name = "PresetMemorySettingPanel";
            this.Load += new System.EventHandler(this.PresetMemorySettingPanel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPresetMemoryNumber;
        private System.Windows.Forms.ComboBox cmbPresetMemory;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPresetMemoryName;
        private System.Windows.Forms.RichTextBox rtxtPresetMemoryInfo;
    }
}
