namespace BRIVIRIO.LANLARELSeries
{
    partial class SelectProductModeForm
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnLANLARELSeries = new System.Windows.Forms.Button();
            this.btnFDX2Series = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 23);
            this.label1.Text = "Select the product series to configure.";
            // 
            // btnLANLARELSeries
            // 
            this.btnLANLARELSeries.Location = new System.Drawing.Point(12, 40);
            this.btnLANLARELSeries.Name = "btnLANLARELSeries";
            this.btnLANLARELSeries.Size = new System.Drawing.Size(145, 40);
            this.btnLANLARELSeries.TabIndex = 0;
            this.btnLANLARELSeries.Text = "LANLAREL Series";
            this.btnLANLARELSeries.UseVisualStyleBackColor = true;
            this.btnLANLARELSeries.Click += new System.EventHandler(this.btnLANLARELSeries_Click);
            // 
            // btnFDX2Series
            // 
            this.btnFDX2Series.Location = new System.Drawing.Point(167, 40);
            this.btnFDX2Series.Name = "btnFDX2Series";
            this.btnFDX2Series.Size = new System.Drawing.Size(145, 40);
            this.btnFDX2Series.TabIndex = 1;
            this.btnFDX2Series.Text = "FDX2 Series";
            this.btnFDX2Series.UseVisualStyleBackColor = true;
            this.btnFDX2Series.Click += new System.EventHandler(this.btnFDX2Series_Click);
            // 
            // SelectProductModeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Text = LANLAREL_Series_Multi.Properties.Resources.ApplicationName;
            this.ClientSize = new System.Drawing.Size(324, 92);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnLANLARELSeries);
            this.Controls.Add(this.btnFDX2Series);
            this.Name = "SelectProductModeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnLANLARELSeries;
        private System.Windows.Forms.Button btnFDX2Series;
    }
}
