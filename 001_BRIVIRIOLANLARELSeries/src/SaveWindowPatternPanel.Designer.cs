namespace BRIVIRIO.LANLARELSeries
{
    partial class SaveWindowPatternPanel
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPattern = new System.Windows.Forms.Label();
            this.numPattern = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numPattern)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPattern
            // 
            this.lblPattern.Location = new System.Drawing.Point(3, 7);
            this.lblPattern.Name = "lblPattern";
            this.lblPattern.Size = new System.Drawing.Size(120, 15);
            this.lblPattern.Text = "Save window pattern";
            // 
            // numPattern
            // 
            this.numPattern.Location = new System.Drawing.Point(125, 4);
            this.numPattern.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPattern.Name = "numPattern";
            this.numPattern.Size = new System.Drawing.Size(45, 20);
            this.numPattern.TabIndex = 0;
            this.numPattern.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(175, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(50, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = LANLAREL_Series_Multi.Properties.Resources.Save;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // SaveWindowPatternPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPattern);
            this.Controls.Add(this.numPattern);
            this.Controls.Add(this.btnSave);
            this.Name = "SaveWindowPatternPanel";
            this.Size = new System.Drawing.Size(230, 28);
            ((System.ComponentModel.ISupportInitialize)(this.numPattern)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblPattern;
        private System.Windows.Forms.NumericUpDown numPattern;
        private System.Windows.Forms.Button btnSave;
    }
}
