namespace BRIVIRIO.LANLARELSeries {
    partial class FDX2SeriesOutputSettingPanel {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナーのサポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDX2SeriesOutputSettingPanel));
            this.cmbOutputHDCP = new System.Windows.Forms.ComboBox();
            this.lblHDCPOutputMode = new System.Windows.Forms.Label();
            this.cmbDeepColor = new System.Windows.Forms.ComboBox();
            this.lblDeepColor = new System.Windows.Forms.Label();
            this.grpHPM = new System.Windows.Forms.GroupBox();
            this.optOff = new System.Windows.Forms.RadioButton();
            this.optOn = new System.Windows.Forms.RadioButton();
            this.lblSec = new System.Windows.Forms.Label();
            this.numCount = new System.Windows.Forms.NumericUpDown();
            this.lblSignalFormat = new System.Windows.Forms.Label();
            this.cmbSignalFormat = new System.Windows.Forms.ComboBox();
            this.lblVideoSwitchingEffect = new System.Windows.Forms.Label();
            this.cmbVideoSwitchingEffect = new System.Windows.Forms.ComboBox();
            this.lblEDIDREEOutput = new System.Windows.Forms.Label();
            this.cmbERROutputMode = new System.Windows.Forms.ComboBox();
            this.grpHPM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbOutputHDCP
            // 
            this.cmbOutputHDCP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputHDCP.FormattingEnabled = true;
            this.cmbOutputHDCP.Items.AddRange(new object[] {
            resources.GetString("cmbOutputHDCP.Items"),
            resources.GetString("cmbOutputHDCP.Items1"),
            resources.GetString("cmbOutputHDCP.Items2")});
            resources.ApplyResources(this.cmbOutputHDCP, "cmbOutputHDCP");
            this.cmbOutputHDCP.Name = "cmbOutputHDCP";
            this.cmbOutputHDCP.SelectedIndexChanged += new System.EventHandler(this.cmbOutputHDCP_SelectedIndexChanged);
            // 
            // lblHDCPOutputMode
            // 
            resources.ApplyResources(this.lblHDCPOutputMode, "lblHDCPOutputMode");
            this.lblHDCPOutputMode.Name = "lblHDCPOutputMode";
            // 
            // cmbDeepColor
            // 
            this.cmbDeepColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbDeepColor, "cmbDeepColor");
            this.cmbDeepColor.FormattingEnabled = true;
            this.cmbDeepColor.Items.AddRange(new object[] {
            resources.GetString("cmbDeepColor.Items"),
            resources.GetString("cmbDeepColor.Items1"),
            resources.GetString("cmbDeepColor.Items2")});
            this.cmbDeepColor.Name = "cmbDeepColor";
            this.cmbDeepColor.SelectedIndexChanged += new System.EventHandler(this.CmbDeepColor_SelectedIndexChanged);
            // 
            // lblDeepColor
            // 
            resources.ApplyResources(this.lblDeepColor, "lblDeepColor");
            this.lblDeepColor.Name = "lblDeepColor";
            // 
            // grpHPM
            // 
            this.grpHPM.Controls.Add(this.optOff);
            this.grpHPM.Controls.Add(this.optOn);
            this.grpHPM.Controls.Add(this.lblSec);
            this.grpHPM.Controls.Add(this.numCount);
            resources.ApplyResources(this.grpHPM, "grpHPM");
            this.grpHPM.Name = "grpHPM";
            this.grpHPM.TabStop = false;
            // 
            // optOff
            // 
            resources.ApplyResources(this.optOff, "optOff");
            this.optOff.Checked = true;
            this.optOff.Name = "optOff";
            this.optOff.TabStop = true;
            this.optOff.UseVisualStyleBackColor = true;
            this.optOff.CheckedChanged += new System.EventHandler(this.optOff_CheckedChanged);
            // 
            // optOn
            // 
            resources.ApplyResources(this.optOn, "optOn");
            this.optOn.Name = "optOn";
            this.optOn.TabStop = true;
            this.optOn.UseVisualStyleBackColor = true;
            this.optOn.CheckedChanged += new System.EventHandler(this.optOn_CheckedChanged);
            // 
            // lblSec
            // 
            resources.ApplyResources(this.lblSec, "lblSec");
            this.lblSec.Name = "lblSec";
            // 
            // numCount
            // 
            resources.ApplyResources(this.numCount, "numCount");
            this.numCount.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numCount.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numCount.Name = "numCount";
            this.numCount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numCount.ValueChanged += new System.EventHandler(this.numCount_ValueChanged);
            // 
            // lblSignalFormat
            // 
            resources.ApplyResources(this.lblSignalFormat, "lblSignalFormat");
            this.lblSignalFormat.Name = "lblSignalFormat";
            // 
            // cmbSignalFormat
            // 
            this.cmbSignalFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbSignalFormat, "cmbSignalFormat");
            this.cmbSignalFormat.FormattingEnabled = true;
            this.cmbSignalFormat.Items.AddRange(new object[] {
            resources.GetString("cmbSignalFormat.Items"),
            resources.GetString("cmbSignalFormat.Items1"),
            resources.GetString("cmbSignalFormat.Items2"),
            resources.GetString("cmbSignalFormat.Items3"),
            resources.GetString("cmbSignalFormat.Items4")});
            this.cmbSignalFormat.Name = "cmbSignalFormat";
            // 
            // lblVideoSwitchingEffect
            // 
            resources.ApplyResources(this.lblVideoSwitchingEffect, "lblVideoSwitchingEffect");
            this.lblVideoSwitchingEffect.Name = "lblVideoSwitchingEffect";
            // 
            // cmbVideoSwitchingEffect
            // 
            this.cmbVideoSwitchingEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbVideoSwitchingEffect, "cmbVideoSwitchingEffect");
            this.cmbVideoSwitchingEffect.FormattingEnabled = true;
            this.cmbVideoSwitchingEffect.Items.AddRange(new object[] {
            resources.GetString("cmbVideoSwitchingEffect.Items"),
            resources.GetString("cmbVideoSwitchingEffect.Items1")});
            this.cmbVideoSwitchingEffect.Name = "cmbVideoSwitchingEffect";
            // 
            // lblEDIDREEOutput
            // 
            resources.ApplyResources(this.lblEDIDREEOutput, "lblEDIDREEOutput");
            this.lblEDIDREEOutput.Name = "lblEDIDREEOutput";
            // 
            // cmbERROutputMode
            // 
            this.cmbERROutputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbERROutputMode, "cmbERROutputMode");
            this.cmbERROutputMode.FormattingEnabled = true;
            this.cmbERROutputMode.Items.AddRange(new object[] {
            resources.GetString("cmbERROutputMode.Items"),
            resources.GetString("cmbERROutputMode.Items1"),
            resources.GetString("cmbERROutputMode.Items2"),
            resources.GetString("cmbERROutputMode.Items3"),
            resources.GetString("cmbERROutputMode.Items4")});
            this.cmbERROutputMode.Name = "cmbERROutputMode";
            // 
            // FDX2SeriesOutputSettingPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblEDIDREEOutput);
            this.Controls.Add(this.cmbERROutputMode);
            this.Controls.Add(this.lblVideoSwitchingEffect);
            this.Controls.Add(this.cmbVideoSwitchingEffect);
            this.Controls.Add(this.lblSignalFormat);
            this.Controls.Add(this.cmbSignalFormat);
            this.Controls.Add(this.cmbOutputHDCP);
            this.Controls.Add(this.lblHDCPOutputMode);
            this.Controls.Add(this.cmbDeepColor);
            this.Controls.Add(this.lblDeepColor);
            this.Controls.Add(this.grpHPM);
            this.Name = "FDX2SeriesOutputSettingPanel";
            this.Load += new System.EventHandler(this.OutputSettingPanel_Load);
            this.grpHPM.ResumeLayout(false);
            this.grpHPM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        internal System.Windows.Forms.ComboBox cmbOutputHDCP;
        internal System.Windows.Forms.Label lblHDCPOutputMode;
        internal System.Windows.Forms.ComboBox cmbDeepColor;
        internal System.Windows.Forms.Label lblDeepColor;
        internal System.Windows.Forms.GroupBox grpHPM;
        internal System.Windows.Forms.RadioButton optOff;
        internal System.Windows.Forms.RadioButton optOn;
        internal System.Windows.Forms.Label lblSec;
        internal System.Windows.Forms.NumericUpDown numCount;
        internal System.Windows.Forms.Label lblSignalFormat;
        internal System.Windows.Forms.ComboBox cmbSignalFormat;
        internal System.Windows.Forms.Label lblVideoSwitchingEffect;
        internal System.Windows.Forms.ComboBox cmbVideoSwitchingEffect;
        internal System.Windows.Forms.Label lblEDIDREEOutput;
        internal System.Windows.Forms.ComboBox cmbERROutputMode;
    }
}
