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
            this.lblPrimaryAudio = new System.Windows.Forms.Label();
            this.cmbPrimaryAudio = new System.Windows.Forms.ComboBox();
            this.lblSecondaryAudio = new System.Windows.Forms.Label();
            this.cmbSecondaryAudio = new System.Windows.Forms.ComboBox();
            this.lbl3GSDIDualStream = new System.Windows.Forms.Label();
            this.cmb3GSDIDualStream = new System.Windows.Forms.ComboBox();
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
            // lblPrimaryAudio
            // 
            this.lblPrimaryAudio.AutoSize = true;
            this.lblPrimaryAudio.Location = new System.Drawing.Point(16, 84);
            this.lblPrimaryAudio.Name = "lblPrimaryAudio";
            this.lblPrimaryAudio.TabIndex = 4;
            this.lblPrimaryAudio.Text = "SDI Audio Group (Primary)";
            // 
            // cmbPrimaryAudio
            // 
            this.cmbPrimaryAudio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrimaryAudio.Location = new System.Drawing.Point(200, 80);
            this.cmbPrimaryAudio.Name = "cmbPrimaryAudio";
            this.cmbPrimaryAudio.Size = new System.Drawing.Size(160, 20);
            this.cmbPrimaryAudio.TabIndex = 5;
            // 
            // lblSecondaryAudio
            // 
            this.lblSecondaryAudio.AutoSize = true;
            this.lblSecondaryAudio.Location = new System.Drawing.Point(16, 116);
            this.lblSecondaryAudio.Name = "lblSecondaryAudio";
            this.lblSecondaryAudio.TabIndex = 6;
            this.lblSecondaryAudio.Text = "SDI Audio Group (Secondary)";
            // 
            // cmbSecondaryAudio
            // 
            this.cmbSecondaryAudio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecondaryAudio.Location = new System.Drawing.Point(200, 112);
            this.cmbSecondaryAudio.Name = "cmbSecondaryAudio";
            this.cmbSecondaryAudio.Size = new System.Drawing.Size(160, 20);
            this.cmbSecondaryAudio.TabIndex = 7;
            // 
            // lbl3GSDIDualStream
            // 
            this.lbl3GSDIDualStream.AutoSize = true;
            this.lbl3GSDIDualStream.Location = new System.Drawing.Point(16, 148);
            this.lbl3GSDIDualStream.Name = "lbl3GSDIDualStream";
            this.lbl3GSDIDualStream.TabIndex = 8;
            this.lbl3GSDIDualStream.Text = "3G-SDI Dual Stream";
            // 
            // cmb3GSDIDualStream
            // 
            this.cmb3GSDIDualStream.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb3GSDIDualStream.Location = new System.Drawing.Point(200, 144);
            this.cmb3GSDIDualStream.Name = "cmb3GSDIDualStream";
            this.cmb3GSDIDualStream.Size = new System.Drawing.Size(160, 20);
            this.cmb3GSDIDualStream.TabIndex = 9;
            // 
            // FDX2SeriesInputSettingPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblInputDetect);
            this.Controls.Add(this.cmbInputDetect);
            this.Controls.Add(this.lblHDCP);
            this.Controls.Add(this.cmbHDCP);
            this.Controls.Add(this.lblPrimaryAudio);
            this.Controls.Add(this.cmbPrimaryAudio);
            this.Controls.Add(this.lblSecondaryAudio);
            this.Controls.Add(this.cmbSecondaryAudio);
            this.Controls.Add(this.lbl3GSDIDualStream);
            this.Controls.Add(this.cmb3GSDIDualStream);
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
        internal System.Windows.Forms.Label lblPrimaryAudio;
        internal System.Windows.Forms.ComboBox cmbPrimaryAudio;
        internal System.Windows.Forms.Label lblSecondaryAudio;
        internal System.Windows.Forms.ComboBox cmbSecondaryAudio;
        internal System.Windows.Forms.Label lbl3GSDIDualStream;
        internal System.Windows.Forms.ComboBox cmb3GSDIDualStream;
    }
}
