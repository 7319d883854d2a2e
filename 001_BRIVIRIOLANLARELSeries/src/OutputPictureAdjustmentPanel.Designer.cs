namespace BRIVIRIO.LANLARELSeries
{
    partial class OutputPictureAdjustmentPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputPictureAdjustmentPanel));
            this.NumGamma = new System.Windows.Forms.NumericUpDown();
            this.Label15 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.NumBrightness = new System.Windows.Forms.NumericUpDown();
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
            ((System.ComponentModel.ISupportInitialize)(this.NumGamma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumBrightness)).BeginInit();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumR)).BeginInit();
            this.SuspendLayout();
            // 
            // NumGamma
            // 
            resources.ApplyResources(this.NumGamma, "NumGamma");
            this.NumGamma.DecimalPlaces = 1;
            this.NumGamma.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.NumGamma.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.NumGamma.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.NumGamma.Name = "NumGamma";
            this.NumGamma.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
            this.NumBrightness.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.NumBrightness.Name = "NumBrightness";
            this.NumBrightness.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // GroupBox1
            // 
            resources.ApplyResources(this.GroupBox1, "GroupBox1");
            this.GroupBox1.Controls.Add(this.Label19);
            this.GroupBox1.Controls.Add(this.Label18);
            this.GroupBox1.Controls.Add(this.lblB);
            this.GroupBox1.Controls.Add(this.NumB);
            this.GroupBox1.Controls.Add(this.lblG);
            this.GroupBox1.Controls.Add(this.NumG);
            this.GroupBox1.Controls.Add(this.Label8);
            this.GroupBox1.Controls.Add(this.NumR);
            this.GroupBox1.Controls.Add(this.Label9);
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
            this.NumB.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.NumB.Name = "NumB";
            this.NumB.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // lblG
            // 
            resources.ApplyResources(this.lblG, "lblG");
            this.lblG.Name = "lblG";
            // 
            // NumG
            // 
            resources.ApplyResources(this.NumG, "NumG");
            this.NumG.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.NumG.Name = "NumG";
            this.NumG.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // Label8
            // 
            resources.ApplyResources(this.Label8, "Label8");
            this.Label8.Name = "Label8";
            // 
            // NumR
            // 
            resources.ApplyResources(this.NumR, "NumR");
            this.NumR.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.NumR.Name = "NumR";
            this.NumR.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // Label9
            // 
            resources.ApplyResources(this.Label9, "Label9");
            this.Label9.Name = "Label9";
            // 
            // OutputPictureAdjustmentPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.NumGamma);
            this.Controls.Add(this.Label15);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.NumBrightness);
            this.Name = "OutputPictureAdjustmentPanel";
            this.Load += new System.EventHandler(this.OutputPictureAdjustmentPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NumGamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumBrightness)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        internal System.Windows.Forms.NumericUpDown NumGamma;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.NumericUpDown NumBrightness;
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
    }
}
