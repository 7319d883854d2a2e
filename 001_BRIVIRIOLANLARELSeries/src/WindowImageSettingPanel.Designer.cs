namespace BRIVIRIO.LANLARELSeries
{
    partial class WindowImageSettingPanel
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblWindow = new System.Windows.Forms.Label();
            this.cmbWindow = new System.Windows.Forms.ComboBox();
            this.lblWidth = new System.Windows.Forms.Label();
            this.numWidth = new System.Windows.Forms.NumericUpDown();
            this.lblHeight = new System.Windows.Forms.Label();
            this.numHeight = new System.Windows.Forms.NumericUpDown();
            this.lblLeft = new System.Windows.Forms.Label();
            this.numLeft = new System.Windows.Forms.NumericUpDown();
            this.lblTop = new System.Windows.Forms.Label();
            this.numTop = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblWindow);
            this.groupBox1.Controls.Add(this.cmbWindow);
            this.groupBox1.Controls.Add(this.lblWidth);
            this.groupBox1.Controls.Add(this.numWidth);
            this.groupBox1.Controls.Add(this.lblHeight);
            this.groupBox1.Controls.Add(this.numHeight);
            this.groupBox1.Controls.Add(this.lblLeft);
            this.groupBox1.Controls.Add(this.numLeft);
            this.groupBox1.Controls.Add(this.lblTop);
            this.groupBox1.Controls.Add(this.numTop);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Window image (10000 = whole image)";
            // 
            // lblWindow
            // 
            this.lblWindow.Location = new System.Drawing.Point(8, 20);
            this.lblWindow.Name = "lblWindow";
            this.lblWindow.Size = new System.Drawing.Size(60, 15);
            this.lblWindow.Text = "Window";
            // 
            // cmbWindow
            // 
            this.cmbWindow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWindow.FormattingEnabled = true;
            this.cmbWindow.Items.AddRange(new object[] { "1", "2", "3", "4" });
            this.cmbWindow.Location = new System.Drawing.Point(8, 38);
            this.cmbWindow.Name = "cmbWindow";
            this.cmbWindow.Size = new System.Drawing.Size(60, 21);
            this.cmbWindow.TabIndex = 0;
            // 
            // lblWidth
            // 
            this.lblWidth.Location = new System.Drawing.Point(90, 20);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(80, 15);
            this.lblWidth.Text = "H size";
            // 
            // numWidth
            // 
            this.numWidth.Location = new System.Drawing.Point(90, 38);
            this.numWidth.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numWidth.Minimum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new System.Drawing.Size(80, 20);
            this.numWidth.TabIndex = 1;
            this.numWidth.Value = new decimal(new int[] { 10000, 0, 0, 0 });
            // 
            // lblHeight
            // 
            this.lblHeight.Location = new System.Drawing.Point(180, 20);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(80, 15);
            this.lblHeight.Text = "V size";
            // 
            // numHeight
            // 
            this.numHeight.Location = new System.Drawing.Point(180, 38);
            this.numHeight.Maximum = new decimal(new int[] { 40000, 0, 0, 0 });
            this.numHeight.Minimum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new System.Drawing.Size(80, 20);
            this.numHeight.TabIndex = 2;
            this.numHeight.Value = new decimal(new int[] { 10000, 0, 0, 0 });
            // 
            // lblLeft
            // 
            this.lblLeft.Location = new System.Drawing.Point(270, 20);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(80, 15);
            this.lblLeft.Text = "H position";
            // 
            // numLeft
            // 
            this.numLeft.Location = new System.Drawing.Point(270, 38);
            this.numLeft.Maximum = new decimal(new int[] { 40000, 0, 0, 0 });
            this.numLeft.Minimum = new decimal(new int[] { 40000, 0, 0, -2147483648 });
            this.numLeft.Name = "numLeft";
            this.numLeft.Size = new System.Drawing.Size(80, 20);
            this.numLeft.TabIndex = 3;
            // 
            // lblTop
            // 
            this.lblTop.Location = new System.Drawing.Point(360, 20);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(80, 15);
            this.lblTop.Text = "V position";
            // 
            // numTop
            // 
            this.numTop.Location = new System.Drawing.Point(360, 38);
            this.numTop.Maximum = new decimal(new int[] { 40000, 0, 0, 0 });
            this.numTop.Minimum = new decimal(new int[] { 40000, 0, 0, -2147483648 });
            this.numTop.Name = "numTop";
            this.numTop.Size = new System.Drawing.Size(80, 20);
            this.numTop.TabIndex = 4;
            // 
            // WindowImageSettingPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "WindowImageSettingPanel";
            this.Size = new System.Drawing.Size(460, 70);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblWindow;
        private System.Windows.Forms.ComboBox cmbWindow;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.NumericUpDown numWidth;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.NumericUpDown numHeight;
        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.NumericUpDown numLeft;
        private System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.NumericUpDown numTop;
    }
}
