namespace BRIVIRIO.LANLARELSeries
{
    partial class OutputSettingPanel
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputSettingPanel));
            this.cmbOutputHDCP = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.CmbDeepColor = new System.Windows.Forms.ComboBox();
            this.lblDeepColor = new System.Windows.Forms.Label();
            this.lblOutputMode = new System.Windows.Forms.Label();
            this.cmbOutputMode = new System.Windows.Forms.ComboBox();
            this.cmbHDMI = new System.Windows.Forms.ComboBox();
            this.lblHDMIMode = new System.Windows.Forms.Label();
            this.grpHPM = new System.Windows.Forms.GroupBox();
            this.optOff = new System.Windows.Forms.RadioButton();
            this.optOn = new System.Windows.Forms.RadioButton();
            this.lblSec = new System.Windows.Forms.Label();
            this.numCount = new System.Windows.Forms.NumericUpDown();
            this.grpHPM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbOutputHDCP
            // 
            resources.ApplyResources(this.cmbOutputHDCP, "cmbOutputHDCP");
            this.cmbOutputHDCP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputHDCP.FormattingEnabled = true;
            this.cmbOutputHDCP.Items.AddRange(new object[] {
            resources.GetString("cmbOutputHDCP.Items"),
            resources.GetString("cmbOutputHDCP.Items1")});
            this.cmbOutputHDCP.Name = "cmbOutputHDCP";
            this.cmbOutputHDCP.SelectedIndexChanged += new System.EventHandler(this.cmbOutputHDCP_SelectedIndexChanged);
            // 
            // Label1
            // 
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.Name = "Label1";
            // 
            // CmbDeepColor
            // 
            resources.ApplyResources(this.CmbDeepColor, "CmbDeepColor");
            this.CmbDeepColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDeepColor.FormattingEnabled = true;
            this.CmbDeepColor.Items.AddRange(new object[] {
            resources.GetString("CmbDeepColor.Items"),
            resources.GetString("CmbDeepColor.Items1")});
            this.CmbDeepColor.Name = "CmbDeepColor";
            this.CmbDeepColor.SelectedIndexChanged += new System.EventHandler(this.CmbDeepColor_SelectedIndexChanged);
            // 
            // lblDeepColor
            // 
            resources.ApplyResources(this.lblDeepColor, "lblDeepColor");
            this.lblDeepColor.Name = "lblDeepColor";
            // 
            // lblOutputMode
            // 
            resources.ApplyResources(this.lblOutputMode, "lblOutputMode");
            this.lblOutputMode.Name = "lblOutputMode";
            // 
            // cmbOutputMode
            // 
            resources.ApplyResources(this.cmbOutputMode, "cmbOutputMode");
            this.cmbOutputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputMode.FormattingEnabled = true;
            this.cmbOutputMode.Items.AddRange(new object[] {
            resources.GetString("cmbOutputMode.Items"),
            resources.GetString("cmbOutputMode.Items1"),
            resources.GetString("cmbOutputMode.Items2"),
            resources.GetString("cmbOutputMode.Items3"),
            resources.GetString("cmbOutputMode.Items4")});
            this.cmbOutputMode.Name = "cmbOutputMode";
            this.cmbOutputMode.SelectedIndexChanged += new System.EventHandler(this.cmbOutputMode_SelectedIndexChanged);
            // 
            // cmbHDMI
            // 
            resources.ApplyResources(this.cmbHDMI, "cmbHDMI");
            this.cmbHDMI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHDMI.FormattingEnabled = true;
            this.cmbHDMI.Items.AddRange(new object[] {
            resources.GetString("cmbHDMI.Items"),
            resources.GetString("cmbHDMI.Items1"),
            resources.GetString("cmbHDMI.Items2")});
            this.cmbHDMI.Name = "cmbHDMI";
            this.cmbHDMI.SelectedIndexChanged += new System.EventHandler(this.cmbHDMI_SelectedIndexChanged);
            // 
            // lblHDMIMode
            // 
            resources.ApplyResources(this.lblHDMIMode, "lblHDMIMode");
            this.lblHDMIMode.Name = "lblHDMIMode";
            // 
            // grpHPM
            // 
            resources.ApplyResources(this.grpHPM, "grpHPM");
            this.grpHPM.Controls.Add(this.optOff);
            this.grpHPM.Controls.Add(this.optOn);
            this.grpHPM.Controls.Add(this.lblSec);
            this.grpHPM.Controls.Add(this.numCount);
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
            // OutputSettingPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbOutputHDCP);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.CmbDeepColor);
            this.Controls.Add(this.lblDeepColor);
            this.Controls.Add(this.lblOutputMode);
            this.Controls.Add(this.cmbOutputMode);
            this.Controls.Add(this.cmbHDMI);
            this.Controls.Add(this.lblHDMIMode);
            this.Controls.Add(this.grpHPM);
            this.Name = "OutputSettingPanel";
            this.Load += new System.EventHandler(this.OutputSettingPanel_Load);
            this.grpHPM.ResumeLayout(false);
            this.grpHPM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        internal System.Windows.Forms.ComboBox cmbOutputHDCP;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.ComboBox CmbDeepColor;
        internal System.Windows.Forms.Label lblDeepColor;
        internal System.Windows.Forms.Label lblOutputMode;
        internal System.Windows.Forms.ComboBox cmbOutputMode;
        internal System.Windows.Forms.ComboBox cmbHDMI;
        internal System.Windows.Forms.Label lblHDMIMode;
        internal System.Windows.Forms.GroupBox grpHPM;
        internal System.Windows.Forms.RadioButton optOff;
        internal System.Windows.Forms.RadioButton optOn;
        internal System.Windows.Forms.Label lblSec;
        internal System.Windows.Forms.NumericUpDown numCount;
    }
}
