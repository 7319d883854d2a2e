namespace BRIVIRIO.LANLARELSeries
{
    partial class FDX2SeriesInputPictureAdjustmentPanel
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
            this.lblBrightness = new System.Windows.Forms.Label();
            this.NumBrightness = new System.Windows.Forms.NumericUpDown();
            this.lblR = new System.Windows.Forms.Label();
            this.NumR = new System.Windows.Forms.NumericUpDown();
            this.lblG = new System.Windows.Forms.Label();
            this.NumG = new System.Windows.Forms.NumericUpDown();
            this.lblB = new System.Windows.Forms.Label();
            this.NumB = new System.Windows.Forms.NumericUpDown();
            this.lblSharpness = new System.Windows.Forms.Label();
            this.NumSharpness = new System.Windows.Forms.NumericUpDown();
            this.lblHue = new System.Windows.Forms.Label();
            this.NumHue = new System.Windows.Forms.NumericUpDown();
            this.lblSaturation = new System.Windows.Forms.Label();
            this.NumSaturation = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.NumBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumSharpness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumHue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumSaturation)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBrightness
            // 
            this.lblBrightness.AutoSize = true;
            this.lblBrightness.Location = new System.Drawing.Point(16, 20);
            this.lblBrightness.Name = "lblBrightness";
            this.lblBrightness.TabIndex = 0;
            this.lblBrightness.Text = "Brightness";
            // 
            // NumBrightness
            // 
            this.NumBrightness.Location = new System.Drawing.Point(200, 16);
            this.NumBrightness.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.NumBrightness.Minimum = new decimal(new int[] { 80, 0, 0, 0 });
            this.NumBrightness.Name = "NumBrightness";
            this.NumBrightness.Size = new System.Drawing.Size(80, 19);
            this.NumBrightness.TabIndex = 1;
            this.NumBrightness.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // lblR
            // 
            this.lblR.AutoSize = true;
            this.lblR.Location = new System.Drawing.Point(16, 52);
            this.lblR.Name = "lblR";
            this.lblR.TabIndex = 2;
            this.lblR.Text = "Contrast (R)";
            // 
            // NumR
            // 
            this.NumR.Location = new System.Drawing.Point(200, 48);
            this.NumR.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.NumR.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.NumR.Name = "NumR";
            this.NumR.Size = new System.Drawing.Size(80, 19);
            this.NumR.TabIndex = 3;
            this.NumR.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // lblG
            // 
            this.lblG.AutoSize = true;
            this.lblG.Location = new System.Drawing.Point(16, 84);
            this.lblG.Name = "lblG";
            this.lblG.TabIndex = 4;
            this.lblG.Text = "Contrast (G)";
            // 
            // NumG
            // 
            this.NumG.Location = new System.Drawing.Point(200, 80);
            this.NumG.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.NumG.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.NumG.Name = "NumG";
            this.NumG.Size = new System.Drawing.Size(80, 19);
            this.NumG.TabIndex = 5;
            this.NumG.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // lblB
            // 
            this.lblB.AutoSize = true;
            this.lblB.Location = new System.Drawing.Point(16, 116);
            this.lblB.Name = "lblB";
            this.lblB.TabIndex = 6;
            this.lblB.Text = "Contrast (B)";
            // 
            // NumB
            // 
            this.NumB.Location = new System.Drawing.Point(200, 112);
            this.NumB.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.NumB.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.NumB.Name = "NumB";
            this.NumB.Size = new System.Drawing.Size(80, 19);
            this.NumB.TabIndex = 7;
            this.NumB.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // lblSharpness
            // 
            this.lblSharpness.AutoSize = true;
            this.lblSharpness.Location = new System.Drawing.Point(16, 148);
            this.lblSharpness.Name = "lblSharpness";
            this.lblSharpness.TabIndex = 8;
            this.lblSharpness.Text = "Sharpness";
            // 
            // NumSharpness
            // 
            this.NumSharpness.Location = new System.Drawing.Point(200, 144);
            this.NumSharpness.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.NumSharpness.Minimum = new decimal(new int[] { 5, 0, 0, -2147483648 });
            this.NumSharpness.Name = "NumSharpness";
            this.NumSharpness.Size = new System.Drawing.Size(80, 19);
            this.NumSharpness.TabIndex = 9;
            this.NumSharpness.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lblHue
            // 
            this.lblHue.AutoSize = true;
            this.lblHue.Location = new System.Drawing.Point(16, 180);
            this.lblHue.Name = "lblHue";
            this.lblHue.TabIndex = 10;
            this.lblHue.Text = "Hue";
            // 
            // NumHue
            // 
            this.NumHue.Location = new System.Drawing.Point(200, 176);
            this.NumHue.Maximum = new decimal(new int[] { 359, 0, 0, 0 });
            this.NumHue.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.NumHue.Name = "NumHue";
            this.NumHue.Size = new System.Drawing.Size(80, 19);
            this.NumHue.TabIndex = 11;
            this.NumHue.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lblSaturation
            // 
            this.lblSaturation.AutoSize = true;
            this.lblSaturation.Location = new System.Drawing.Point(16, 212);
            this.lblSaturation.Name = "lblSaturation";
            this.lblSaturation.TabIndex = 12;
            this.lblSaturation.Text = "Saturation";
            // 
            // NumSaturation
            // 
            this.NumSaturation.Location = new System.Drawing.Point(200, 208);
            this.NumSaturation.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.NumSaturation.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.NumSaturation.Name = "NumSaturation";
            this.NumSaturation.Size = new System.Drawing.Size(80, 19);
            this.NumSaturation.TabIndex = 13;
            this.NumSaturation.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // FDX2SeriesInputPictureAdjustmentPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblBrightness);
            this.Controls.Add(this.NumBrightness);
            this.Controls.Add(this.lblR);
            this.Controls.Add(this.NumR);
            this.Controls.Add(this.lblG);
            this.Controls.Add(this.NumG);
            this.Controls.Add(this.lblB);
            this.Controls.Add(this.NumB);
            this.Controls.Add(this.lblSharpness);
            this.Controls.Add(this.NumSharpness);
            this.Controls.Add(this.lblHue);
            this.Controls.Add(this.NumHue);
            this.Controls.Add(this.lblSaturation);
            this.Controls.Add(this.NumSaturation);
            this.Name = "FDX2SeriesInputPictureAdjustmentPanel";
            this.Size = new System.Drawing.Size(582, 491);
            ((System.ComponentModel.ISupportInitialize)(this.NumBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumSharpness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumHue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumSaturation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        internal System.Windows.Forms.Label lblBrightness;
        internal System.Windows.Forms.NumericUpDown NumBrightness;
        internal System.Windows.Forms.Label lblR;
        internal System.Windows.Forms.NumericUpDown NumR;
        internal System.Windows.Forms.Label lblG;
        internal System.Windows.Forms.NumericUpDown NumG;
        internal System.Windows.Forms.Label lblB;
        internal System.Windows.Forms.NumericUpDown NumB;
        internal System.Windows.Forms.Label lblSharpness;
        internal System.Windows.Forms.NumericUpDown NumSharpness;
        internal System.Windows.Forms.Label lblHue;
        internal System.Windows.Forms.NumericUpDown NumHue;
        internal System.Windows.Forms.Label lblSaturation;
        internal System.Windows.Forms.NumericUpDown NumSaturation;
    }
}
