namespace BRIVIRIO.LANLARELSeries
{
    partial class FDX2SeriesInputSettingPanel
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
            this.lblInputDetect = new System.Windows.Forms.Label();
            this.cmbInputDetect = new System.Windows.Forms.ComboBox();
            this.lblHDCP = new System.Windows.Forms.Label();
            this.cmbHDCP = new System.Windows.Forms.ComboBox();
            this.sdiInputSettingPanel = new SDIInputSettingPanel();
            this.SuspendLayout();
            // 
            // lblInputDetect
            // 
            this.lblInputDetect.AutoSize = true;
            this.lblInputDetect.Location = new System.Drawing.Point(16, 20);
            this.lblInputDetect.Name = "lblInputDetect";
            this.lblInputDetect.TabIndex = 0;
            this.lblInputDetect.Text = "No Input Monitoring";
            // 
            // cmbInputDetect
            // 
            this.cmbInputDetect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputDetect.Location = new System.Drawing.Point(200, 16);
            this.cmbInputDetect.Name = "cmbInputDetect";
            this.cmbInputDetect.Size = new System.Drawing.Size(160, 20);
            this.cmbInputDetect.TabIndex = 1;
            // 
            // lblHDCP
            // 
            this.lblHDCP.AutoSize = true;
            this.lblHDCP.Location = new System.Drawing.Point(16, 52);
            this.lblHDCP.Name = "lblHDCP";
            this.lblHDCP.TabIndex = 2;
            this.lblHDCP.Text = "HDCP";
            // 
            // cmbHDCP
            // 
            this.cmbHDCP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHDCP.Location = new System.Drawing.Point(200, 48);
            this.cmbHDCP.Name = "cmbHDCP";
            this.cmbHDCP.Size = new System.Drawing.Size(160, 20);
            this.cmbHDCP.TabIndex = 3;
            // 
            // sdiInputSettingPanel
            // 
            this.sdiInputSettingPanel.Location = new System.Drawing.Point(16, 76);
            this.sdiInputSettingPanel.Name = "sdiInputSettingPanel";
            this.sdiInputSettingPanel.TabIndex = 4;
            // 
            // FDX2SeriesInputSettingPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblInputDetect);
            this.Controls.Add(this.cmbInputDetect);
            this.Controls.Add(this.lblHDCP);
            this.Controls.Add(this.cmbHDCP);
            this.Controls.Add(this.sdiInputSettingPanel);
            this.Name = "FDX2SeriesInputSettingPanel";
            this.Size = new System.Drawing.Size(582, 491);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        internal System.Windows.Forms.Label lblInputDetect;
        internal System.Windows.Forms.ComboBox cmbInputDetect;
        internal System.Windows.Forms.Label lblHDCP;
        internal System.Windows.Forms.ComboBox cmbHDCP;
        internal SDIInputSettingPanel sdiInputSettingPanel;
    }
}
