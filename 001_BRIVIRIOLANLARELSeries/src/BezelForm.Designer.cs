namespace BRIVIRIO.LANLARELSeries
{
    partial class BezelForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BezelForm));
            this.optDot = new System.Windows.Forms.RadioButton();
            this.optMiliMeter = new System.Windows.Forms.RadioButton();
            this.brnCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.atxtVertical = new AdvancedSettingTextBox();
            this.atxtHorizontal = new AdvancedSettingTextBox();
            this.cmbOutputResolution = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.chkUsedBezel = new System.Windows.Forms.CheckBox();
            this.numDisplayWidth = new System.Windows.Forms.NumericUpDown();
            this.numDisplayHeight = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // optDot
            // 
            resources.ApplyResources(this.optDot, "optDot");
            this.optDot.Name = "optDot";
            this.optDot.TabStop = true;
            this.optDot.UseVisualStyleBackColor = true;
            this.optDot.CheckedChanged += new System.EventHandler(this.optDot_CheckedChanged);
            // 
            // optMiliMeter
            // 
            resources.ApplyResources(this.optMiliMeter, "optMiliMeter");
            this.optMiliMeter.Name = "optMiliMeter";
            this.optMiliMeter.TabStop = true;
            this.optMiliMeter.UseVisualStyleBackColor = true;
            this.optMiliMeter.CheckedChanged += new System.EventHandler(this.optMiliMeter_CheckedChanged);
            // 
            // brnCancel
            // 
            resources.ApplyResources(this.brnCancel, "brnCancel");
            this.brnCancel.Name = "brnCancel";
            this.brnCancel.UseVisualStyleBackColor = true;
            this.brnCancel.Click += new System.EventHandler(this.brnCancel_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.atxtVertical);
            this.groupBox1.Controls.Add(this.atxtHorizontal);
            this.groupBox1.Controls.Add(this.cmbOutputResolution);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.optDot);
            this.groupBox1.Controls.Add(this.optMiliMeter);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // atxtVertical
            // 
            resources.ApplyResources(this.atxtVertical, "atxtVertical");
            this.atxtVertical.AdvancedSetting1 = 0;
            this.atxtVertical.AdvancedSetting2 = 0;
            this.atxtVertical.Name = "atxtVertical";
            this.atxtVertical.NormalSetting = 0;
            // 
            // atxtHorizontal
            // 
            resources.ApplyResources(this.atxtHorizontal, "atxtHorizontal");
            this.atxtHorizontal.AdvancedSetting1 = 0;
            this.atxtHorizontal.AdvancedSetting2 = 0;
            this.atxtHorizontal.Name = "atxtHorizontal";
            this.atxtHorizontal.NormalSetting = 0;
            // 
            // cmbOutputResolution
            // 
            resources.ApplyResources(this.cmbOutputResolution, "cmbOutputResolution");
            this.cmbOutputResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputResolution.FormattingEnabled = true;
            this.cmbOutputResolution.Name = "cmbOutputResolution";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // chkUsedBezel
            // 
            resources.ApplyResources(this.chkUsedBezel, "chkUsedBezel");
            this.chkUsedBezel.Name = "chkUsedBezel";
            this.chkUsedBezel.UseVisualStyleBackColor = true;
            this.chkUsedBezel.CheckedChanged += new System.EventHandler(this.chkUsedBezel_CheckedChanged);
            // 
            // numDisplayWidth
            // 
            resources.ApplyResources(this.numDisplayWidth, "numDisplayWidth");
            this.numDisplayWidth.Maximum = new decimal(new int[] { 192000, 0, 0, 0 });
            this.numDisplayWidth.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numDisplayWidth.Name = "numDisplayWidth";
            this.numDisplayWidth.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // numDisplayHeight
            // 
            resources.ApplyResources(this.numDisplayHeight, "numDisplayHeight");
            this.numDisplayHeight.Maximum = new decimal(new int[] { 54000, 0, 0, 0 });
            this.numDisplayHeight.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numDisplayHeight.Name = "numDisplayHeight";
            this.numDisplayHeight.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // BezelForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numDisplayHeight);
            this.Controls.Add(this.numDisplayWidth);
            this.Controls.Add(this.chkUsedBezel);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.brnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BezelForm";
            this.Load += new System.EventHandler(this.BezelForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayHeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton optDot;
        private System.Windows.Forms.RadioButton optMiliMeter;
        private System.Windows.Forms.Button brnCancel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbOutputResolution;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chkUsedBezel;
        private AdvancedSettingTextBox atxtVertical;
        private AdvancedSettingTextBox atxtHorizontal;
        private System.Windows.Forms.NumericUpDown numDisplayWidth;
        private System.Windows.Forms.NumericUpDown numDisplayHeight;
    }
}
