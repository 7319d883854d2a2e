namespace BRIVIRIO.LANLARELSeries
{
    partial class FDX2SeriesVideoWallCommonSettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbAspectRatio;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbTestPattern;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbResolution;
        private System.Windows.Forms.Button brnCancel;
        private System.Windows.Forms.Label lblVariousValueResolution;
        private System.Windows.Forms.Label lblVariousValueAspectRatio;
        private System.Windows.Forms.Label lblVariousValueTestPattern;
        internal System.Windows.Forms.GroupBox GroupBox3;
        internal System.Windows.Forms.Button btnBackgroundColor;
        internal System.Windows.Forms.PictureBox picBackgroundColor;
        internal System.Windows.Forms.Label lblBackGroundColor;
        private System.Windows.Forms.Label lblVariousValueBackgroundColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.Label Label18;
        internal System.Windows.Forms.Label lblB;
        internal System.Windows.Forms.NumericUpDown NumB;
        internal System.Windows.Forms.Label lblG;
        internal System.Windows.Forms.NumericUpDown NumG;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.NumericUpDown NumR;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.NumericUpDown NumGamma;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.NumericUpDown NumBrightness;
        private System.Windows.Forms.Label lblVariousValueOutputBrightness;
        private System.Windows.Forms.Label lblVariousValueOutputContrast;
        private System.Windows.Forms.Label lblVariousValueOutputGamma;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbTarget;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDX2SeriesVideoWallCommonSettingsForm));
            this.label7 = new System.Windows.Forms.Label();
            this.cmbAspectRatio = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbTestPattern = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbResolution = new System.Windows.Forms.ComboBox();
            this.brnCancel = new System.Windows.Forms.Button();
            this.lblVariousValueResolution = new System.Windows.Forms.Label();
            this.lblVariousValueAspectRatio = new System.Windows.Forms.Label();
            this.lblVariousValueTestPattern = new System.Windows.Forms.Label();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.btnBackgroundColor = new System.Windows.Forms.Button();
            this.picBackgroundColor = new System.Windows.Forms.PictureBox();
            this.lblBackGroundColor = new System.Windows.Forms.Label();
            this.lblVariousValueBackgroundColor = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.Label18 = new System.Windows.Forms.Label();
            this.lblB = new System.Windows.Forms.Label();
            this.NumB = new System.Windows.Forms.NumericUpDown();
            this.lblG = new System.Windows.Forms.Label();
            this.NumG = new System.Windows.Forms.NumericUpDown();
            this.Label8 = new System.Windows.Forms.Label();
            this.NumR = new System.Windows.Forms.NumericUpDown();
            this.Label9 = new System.Windows.Forms.Label();
            this.NumGamma = new System.Windows.Forms.NumericUpDown();
            this.Label15 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.NumBrightness = new System.Windows.Forms.NumericUpDown();
            this.lblVariousValueOutputBrightness = new System.Windows.Forms.Label();
            this.lblVariousValueOutputContrast = new System.Windows.Forms.Label();
            this.lblVariousValueOutputGamma = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbTarget = new System.Windows.Forms.ComboBox();
            this.GroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBackgroundColor)).BeginInit();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumGamma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumBrightness)).BeginInit();
            this.SuspendLayout();
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // cmbAspectRatio
            // 
            this.cmbAspectRatio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbAspectRatio, "cmbAspectRatio");
            this.cmbAspectRatio.FormattingEnabled = true;
            this.cmbAspectRatio.Items.AddRange(new object[] {
            resources.GetString("cmbAspectRatio.Items"),
            resources.GetString("cmbAspectRatio.Items1"),
            resources.GetString("cmbAspectRatio.Items2"),
            resources.GetString("cmbAspectRatio.Items3"),
            resources.GetString("cmbAspectRatio.Items4"),
            resources.GetString("cmbAspectRatio.Items5")});
            this.cmbAspectRatio.Name = "cmbAspectRatio";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmbTestPattern
            // 
            this.cmbTestPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbTestPattern, "cmbTestPattern");
            this.cmbTestPattern.FormattingEnabled = true;
            this.cmbTestPattern.Items.AddRange(new object[] {
            resources.GetString("cmbTestPattern.Items"),
            resources.GetString("cmbTestPattern.Items1"),
            resources.GetString("cmbTestPattern.Items2"),
            resources.GetString("cmbTestPattern.Items3"),
            resources.GetString("cmbTestPattern.Items4"),
            resources.GetString("cmbTestPattern.Items5"),
            resources.GetString("cmbTestPattern.Items6"),
            resources.GetString("cmbTestPattern.Items7"),
            resources.GetString("cmbTestPattern.Items8"),
            resources.GetString("cmbTestPattern.Items9"),
            resources.GetString("cmbTestPattern.Items10")});
            this.cmbTestPattern.Name = "cmbTestPattern";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbResolution
            // 
            this.cmbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbResolution, "cmbResolution");
            this.cmbResolution.FormattingEnabled = true;
            this.cmbResolution.Items.AddRange(new object[] {
            resources.GetString("cmbResolution.Items"),
            resources.GetString("cmbResolution.Items1"),
            resources.GetString("cmbResolution.Items2"),
            resources.GetString("cmbResolution.Items3"),
            resources.GetString("cmbResolution.Items4"),
            resources.GetString("cmbResolution.Items5"),
            resources.GetString("cmbResolution.Items6"),
            resources.GetString("cmbResolution.Items7"),
            resources.GetString("cmbResolution.Items8"),
            resources.GetString("cmbResolution.Items9"),
            resources.GetString("cmbResolution.Items10")});
            this.cmbResolution.Name = "cmbResolution";
            // 
            // brnCancel
            // 
            resources.ApplyResources(this.brnCancel, "brnCancel");
            this.brnCancel.Name = "brnCancel";
            this.brnCancel.UseVisualStyleBackColor = true;
            this.brnCancel.Click += new System.EventHandler(this.brnCancel_Click);
            // 
            // lblVariousValueResolution
            // 
            resources.ApplyResources(this.lblVariousValueResolution, "lblVariousValueResolution");
            this.lblVariousValueResolution.Name = "lblVariousValueResolution";
            // 
            // lblVariousValueAspectRatio
            // 
            resources.ApplyResources(this.lblVariousValueAspectRatio, "lblVariousValueAspectRatio");
            this.lblVariousValueAspectRatio.Name = "lblVariousValueAspectRatio";
            // 
            // lblVariousValueTestPattern
            // 
            resources.ApplyResources(this.lblVariousValueTestPattern, "lblVariousValueTestPattern");
            this.lblVariousValueTestPattern.Name = "lblVariousValueTestPattern";
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.btnBackgroundColor);
            this.GroupBox3.Controls.Add(this.picBackgroundColor);
            resources.ApplyResources(this.GroupBox3, "GroupBox3");
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.TabStop = false;
            // 
            // btnBackgroundColor
            // 
            resources.ApplyResources(this.btnBackgroundColor, "btnBackgroundColor");
            this.btnBackgroundColor.Name = "btnBackgroundColor";
            this.btnBackgroundColor.UseVisualStyleBackColor = true;
            this.btnBackgroundColor.Click += new System.EventHandler(this.btnBackgroundColor_Click);
            // 
            // picBackgroundColor
            // 
            this.picBackgroundColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.picBackgroundColor, "picBackgroundColor");
            this.picBackgroundColor.Name = "picBackgroundColor";
            this.picBackgroundColor.TabStop = false;
            // 
            // lblBackGroundColor
            // 
            resources.ApplyResources(this.lblBackGroundColor, "lblBackGroundColor");
            this.lblBackGroundColor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBackGroundColor.Name = "lblBackGroundColor";
            // 
            // lblVariousValueBackgroundColor
            // 
            resources.ApplyResources(this.lblVariousValueBackgroundColor, "lblVariousValueBackgroundColor");
            this.lblVariousValueBackgroundColor.Name = "lblVariousValueBackgroundColor";
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.Label19);
            this.GroupBox1.Controls.Add(this.Label18);
            this.GroupBox1.Controls.Add(this.lblB);
            this.GroupBox1.Controls.Add(this.NumB);
            this.GroupBox1.Controls.Add(this.lblG);
            this.GroupBox1.Controls.Add(this.NumG);
            this.GroupBox1.Controls.Add(this.Label8);
            this.GroupBox1.Controls.Add(this.NumR);
            this.GroupBox1.Controls.Add(this.Label9);
            resources.ApplyResources(this.GroupBox1, "GroupBox1");
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.TabStop = false;
            // 
            // Label19
            // 
            resources.ApplyResources(this.Label19, "Label19");
            this.Label19.Name = "Label19";
            // 
            // Label18
            // 
            resources.ApplyResources(this.Label18, "Label18");
            this.Label18.Name = "Label18";
            // 
            // lblB
            // 
            resources.ApplyResources(this.lblB, "lblB");
            this.lblB.Name = "lblB";
            // 
            // NumB
            // 
            resources.ApplyResources(this.NumB, "NumB");
            this.NumB.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.NumB.Name = "NumB";
            this.NumB.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lblG
            // 
            resources.ApplyResources(this.lblG, "lblG");
            this.lblG.Name = "lblG";
            // 
            // NumG
            // 
            resources.ApplyResources(this.NumG, "NumG");
            this.NumG.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.NumG.Name = "NumG";
            this.NumG.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // Label8
            // 
            resources.ApplyResources(this.Label8, "Label8");
            this.Label8.Name = "Label8";
            // 
            // NumR
            // 
            resources.ApplyResources(this.NumR, "NumR");
            this.NumR.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.NumR.Name = "NumR";
            this.NumR.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // Label9
            // 
            resources.ApplyResources(this.Label9, "Label9");
            this.Label9.Name = "Label9";
            // 
            // NumGamma
            // 
            this.NumGamma.DecimalPlaces = 1;
            this.NumGamma.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.NumGamma, "NumGamma");
            this.NumGamma.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.NumGamma.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NumGamma.Name = "NumGamma";
            this.NumGamma.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Label15
            // 
            resources.ApplyResources(this.Label15, "Label15");
            this.Label15.Name = "Label15";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Name = "label12";
            // 
            // NumBrightness
            // 
            resources.ApplyResources(this.NumBrightness, "NumBrightness");
            this.NumBrightness.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.NumBrightness.Name = "NumBrightness";
            this.NumBrightness.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lblVariousValueOutputBrightness
            // 
            resources.ApplyResources(this.lblVariousValueOutputBrightness, "lblVariousValueOutputBrightness");
            this.lblVariousValueOutputBrightness.Name = "lblVariousValueOutputBrightness";
            // 
            // lblVariousValueOutputContrast
            // 
            resources.ApplyResources(this.lblVariousValueOutputContrast, "lblVariousValueOutputContrast");
            this.lblVariousValueOutputContrast.Name = "lblVariousValueOutputContrast";
            // 
            // lblVariousValueOutputGamma
            // 
            resources.ApplyResources(this.lblVariousValueOutputGamma, "lblVariousValueOutputGamma");
            this.lblVariousValueOutputGamma.Name = "lblVariousValueOutputGamma";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // cmbTarget
            // 
            this.cmbTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTarget.FormattingEnabled = true;
            this.cmbTarget.Items.AddRange(new object[] {
            resources.GetString("cmbTarget.Items"),
            resources.GetString("cmbTarget.Items1"),
            resources.GetString("cmbTarget.Items2"),
            resources.GetString("cmbTarget.Items3"),
            resources.GetString("cmbTarget.Items4"),
            resources.GetString("cmbTarget.Items5"),
            resources.GetString("cmbTarget.Items6"),
            resources.GetString("cmbTarget.Items7"),
            resources.GetString("cmbTarget.Items8"),
            resources.GetString("cmbTarget.Items9"),
            resources.GetString("cmbTarget.Items10")});
            resources.ApplyResources(this.cmbTarget, "cmbTarget");
            this.cmbTarget.Name = "cmbTarget";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbTarget);
            this.Controls.Add(this.lblVariousValueOutputGamma);
            this.Controls.Add(this.lblVariousValueOutputContrast);
            this.Controls.Add(this.lblVariousValueOutputBrightness);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.NumGamma);
            this.Controls.Add(this.Label15);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.NumBrightness);
            this.Controls.Add(this.lblVariousValueBackgroundColor);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.lblBackGroundColor);
            this.Controls.Add(this.lblVariousValueTestPattern);
            this.Controls.Add(this.lblVariousValueAspectRatio);
            this.Controls.Add(this.lblVariousValueResolution);
            this.Controls.Add(this.brnCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbResolution);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbAspectRatio);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbTestPattern);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FDX2SeriesVideoWallCommonSettingsForm";
            this.Load += new System.EventHandler(this.FDX2SeriesVideoWallCommonSettingsForm_Load);
            this.GroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBackgroundColor)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumGamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumBrightness)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
