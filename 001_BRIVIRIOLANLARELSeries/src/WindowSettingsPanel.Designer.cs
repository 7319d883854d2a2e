namespace BRIVIRIO.LANLARELSeries
{
    partial class WindowSettingsPanel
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
            this.lblWindow = new System.Windows.Forms.Label();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.numLeft = new System.Windows.Forms.NumericUpDown();
            this.numTop = new System.Windows.Forms.NumericUpDown();
            this.numWidth = new System.Windows.Forms.NumericUpDown();
            this.numHeight = new System.Windows.Forms.NumericUpDown();
            this.cmbPriority = new System.Windows.Forms.ComboBox();
            this.btnBorderColor = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWindow
            // 
            this.lblWindow.Location = new System.Drawing.Point(3, 5);
            this.lblWindow.Name = "lblWindow";
            this.lblWindow.Size = new System.Drawing.Size(40, 15);
            this.lblWindow.TabIndex = 0;
            this.lblWindow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkEnable
            // 
            this.chkEnable.Location = new System.Drawing.Point(60, 3);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(20, 20);
            this.chkEnable.TabIndex = 1;
            this.chkEnable.UseVisualStyleBackColor = true;
            // 
            // numLeft
            // 
            this.numLeft.Location = new System.Drawing.Point(95, 3);
            this.numLeft.Name = "numLeft";
            this.numLeft.Size = new System.Drawing.Size(60, 20);
            this.numLeft.TabIndex = 2;
            // 
            // numTop
            // 
            this.numTop.Location = new System.Drawing.Point(160, 3);
            this.numTop.Name = "numTop";
            this.numTop.Size = new System.Drawing.Size(60, 20);
            this.numTop.TabIndex = 3;
            // 
            // numWidth
            // 
            this.numWidth.Location = new System.Drawing.Point(225, 3);
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new System.Drawing.Size(60, 20);
            this.numWidth.TabIndex = 4;
            // 
            // numHeight
            // 
            this.numHeight.Location = new System.Drawing.Point(290, 3);
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new System.Drawing.Size(60, 20);
            this.numHeight.TabIndex = 5;
            // 
            // cmbPriority
            // 
            this.cmbPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriority.FormattingEnabled = true;
            this.cmbPriority.Items.AddRange(new object[] { "1", "2", "3", "4" });
            this.cmbPriority.Location = new System.Drawing.Point(360, 3);
            this.cmbPriority.Name = "cmbPriority";
            this.cmbPriority.Size = new System.Drawing.Size(45, 21);
            this.cmbPriority.TabIndex = 6;
            // 
            // btnBorderColor
            // 
            this.btnBorderColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBorderColor.Location = new System.Drawing.Point(415, 3);
            this.btnBorderColor.Name = "btnBorderColor";
            this.btnBorderColor.Size = new System.Drawing.Size(40, 20);
            this.btnBorderColor.TabIndex = 7;
            // 
            // WindowSettingsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblWindow);
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.numLeft);
            this.Controls.Add(this.numTop);
            this.Controls.Add(this.numWidth);
            this.Controls.Add(this.numHeight);
            this.Controls.Add(this.cmbPriority);
            this.Controls.Add(this.btnBorderColor);
            this.Name = "WindowSettingsPanel";
            this.Size = new System.Drawing.Size(460, 26);
            ((System.ComponentModel.ISupportInitialize)(this.numLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblWindow;
        private System.Windows.Forms.CheckBox chkEnable;
        private System.Windows.Forms.NumericUpDown numLeft;
        private System.Windows.Forms.NumericUpDown numTop;
        private System.Windows.Forms.NumericUpDown numWidth;
        private System.Windows.Forms.NumericUpDown numHeight;
        private System.Windows.Forms.ComboBox cmbPriority;
        private System.Windows.Forms.Button btnBorderColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
