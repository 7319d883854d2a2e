namespace BRIVIRIO.LANLARELSeries
{
    partial class FDX2SeriesUnitSettingsForm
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

        #region Windows フォーム デザイナーで生成されたコード
        private void InitializeComponent()
        {
            this.treeView = new BRIVIRIO.LANLARELSeries.FDX2SeriesUnitSettingsTreeView();
            this.pnlPage = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.HideSelection = false;
            this.treeView.Location = new System.Drawing.Point(8, 8);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(200, 491);
            this.treeView.TabIndex = 0;
            // 
            // pnlPage
            // 
            this.pnlPage.Location = new System.Drawing.Point(216, 8);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Size = new System.Drawing.Size(582, 491);
            this.pnlPage.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(712, 507);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(86, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FDX2SeriesUnitSettingsForm
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(806, 540);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.pnlPage);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FDX2SeriesUnitSettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LANLAREL_Series_Multi.Properties.Resources.Settings;
            this.ResumeLayout(false);
        }
        #endregion

        private FDX2SeriesUnitSettingsTreeView treeView;
        private System.Windows.Forms.Panel pnlPage;
        private System.Windows.Forms.Button btnClose;
    }
}
