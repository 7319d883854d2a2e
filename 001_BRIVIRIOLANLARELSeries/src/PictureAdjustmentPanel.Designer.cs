namespace BRIVIRIO.LANLARELSeries
{
    partial class PictureAdjustmentPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureAdjustmentPanel));
            this.linkButtonInput = new LinkButton();
            this.linkButtonOutput = new LinkButton();
            this.SuspendLayout();
            // 
            // linkButtonInput
            // 
            this.linkButtonInput.FlatAppearance.BorderSize = 0;
            this.linkButtonInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.linkButtonInput.ForeColor = System.Drawing.Color.Blue;
            this.linkButtonInput.Image = ((System.Drawing.Image)(resources.GetObject("linkButtonInput.Image")));
            this.linkButtonInput.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkButtonInput.Location = new System.Drawing.Point(20, 13);
            this.linkButtonInput.Name = "linkButtonInput";
            this.linkButtonInput.Size = new System.Drawing.Size(159, 103);
            this.linkButtonInput.TabIndex = 756;
            this.linkButtonInput.Text = "Input";
            this.linkButtonInput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkButtonInput.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.linkButtonInput.UseVisualStyleBackColor = true;
            // 
            // linkButtonOutput
            // 
            this.linkButtonOutput.FlatAppearance.BorderSize = 0;
            this.linkButtonOutput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.linkButtonOutput.ForeColor = System.Drawing.Color.Blue;
            this.linkButtonOutput.Image = ((System.Drawing.Image)(resources.GetObject("linkButtonOutput.Image")));
            this.linkButtonOutput.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkButtonOutput.Location = new System.Drawing.Point(204, 13);
            this.linkButtonOutput.Name = "linkButtonOutput";
            this.linkButtonOutput.Size = new System.Drawing.Size(159, 103);
            this.linkButtonOutput.TabIndex = 757;
            this.linkButtonOutput.Text = "Output";
            this.linkButtonOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkButtonOutput.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.linkButtonOutput.UseVisualStyleBackColor = true;
            // 
            // PictureAdjustmentPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkButtonOutput);
            this.Controls.Add(this.linkButtonInput);
            this.Name = "PictureAdjustmentPanel";
            this.Size = new System.Drawing.Size(582, 503);
            this.Load += new System.EventHandler(this.PictureAdjustmentPanel_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private LinkButton linkButtonInput;
        private LinkButton linkButtonOutput;
    }
}
