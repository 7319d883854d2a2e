namespace BRIVIRIO.LANLARELSeries
{
    partial class FDX2SeriesCrossPointMemoryPanel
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
            this.lblOutput = new System.Windows.Forms.Label();
            this.lstOutput = new System.Windows.Forms.ListBox();
            this.lblInput = new System.Windows.Forms.Label();
            this.cmbInput = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblOutput
            // 
            this.lblOutput.AutoSize = true;
            this.lblOutput.Location = new System.Drawing.Point(16, 16);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.TabIndex = 0;
            this.lblOutput.Text = "Output";
            // 
            // lstOutput
            // 
            this.lstOutput.Location = new System.Drawing.Point(16, 36);
            this.lstOutput.Name = "lstOutput";
            this.lstOutput.Size = new System.Drawing.Size(200, 400);
            this.lstOutput.TabIndex = 1;
            // 
            // lblInput
            // 
            this.lblInput.AutoSize = true;
            this.lblInput.Location = new System.Drawing.Point(240, 16);
            this.lblInput.Name = "lblInput";
            this.lblInput.TabIndex = 2;
            this.lblInput.Text = "Input";
            // 
            // cmbInput
            // 
            this.cmbInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInput.Location = new System.Drawing.Point(240, 36);
            this.cmbInput.Name = "cmbInput";
            this.cmbInput.Size = new System.Drawing.Size(120, 20);
            this.cmbInput.TabIndex = 3;
            // 
            // FDX2SeriesCrossPointMemoryPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblOutput);
            this.Controls.Add(this.lstOutput);
            this.Controls.Add(this.lblInput);
            this.Controls.Add(this.cmbInput);
            this.Name = "FDX2SeriesCrossPointMemoryPanel";
            this.Size = new System.Drawing.Size(582, 491);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        internal System.Windows.Forms.Label lblOutput;
        internal System.Windows.Forms.ListBox lstOutput;
        internal System.Windows.Forms.Label lblInput;
        internal System.Windows.Forms.ComboBox cmbInput;
    }
}
