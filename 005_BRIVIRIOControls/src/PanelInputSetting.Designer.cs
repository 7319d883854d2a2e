namespace BRIVIRIO.Controls
{
    partial class PanelInputSetting 
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbEqualizer = new System.Windows.Forms.ComboBox();
            this.cmbHDCP = new System.Windows.Forms.ComboBox();
            this.Label101 = new System.Windows.Forms.Label();
            this.grpSignalCheck = new System.Windows.Forms.GroupBox();
            this.optOff = new System.Windows.Forms.RadioButton();
            this.optOn = new System.Windows.Forms.RadioButton();
            this.Label102 = new System.Windows.Forms.Label();
            this.numSignalCheck = new System.Windows.Forms.NumericUpDown();
            this.Label103 = new System.Windows.Forms.Label();
            this.grpSignalCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSignalCheck)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbEqualizer
            // 
            this.cmbEqualizer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEqualizer.FormattingEnabled = true;
            this.cmbEqualizer.Items.AddRange(new object[] {
            "オフ",
            "自動"});
            this.cmbEqualizer.Location = new System.Drawing.Point(95, 16);
            this.cmbEqualizer.Name = "cmbEqualizer";
            this.cmbEqualizer.Size = new System.Drawing.Size(67, 20);
            this.cmbEqualizer.TabIndex = 671;
            // 
            // cmbHDCP
            // 
            this.cmbHDCP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHDCP.FormattingEnabled = true;
            this.cmbHDCP.Items.AddRange(new object[] {
            "禁止",
            "許可"});
            this.cmbHDCP.Location = new System.Drawing.Point(150, 133);
            this.cmbHDCP.Name = "cmbHDCP";
            this.cmbHDCP.Size = new System.Drawing.Size(88, 20);
            this.cmbHDCP.TabIndex = 673;
            // 
            // Label101
            // 
            this.Label101.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label101.Location = new System.Drawing.Point(19, 134);
            this.Label101.Name = "Label101";
            this.Label101.Size = new System.Drawing.Size(125, 17);
            this.Label101.TabIndex = 675;
            this.Label101.Text = "HDCP入力の許可/禁止";
            this.Label101.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpSignalCheck
            // 
            this.grpSignalCheck.Controls.Add(this.optOff);
            this.grpSignalCheck.Controls.Add(this.optOn);
            this.grpSignalCheck.Controls.Add(this.Label102);
            this.grpSignalCheck.Controls.Add(this.numSignalCheck);
            this.grpSignalCheck.Location = new System.Drawing.Point(21, 57);
            this.grpSignalCheck.Name = "grpSignalCheck";
            this.grpSignalCheck.Size = new System.Drawing.Size(217, 50);
            this.grpSignalCheck.TabIndex = 672;
            this.grpSignalCheck.TabStop = false;
            this.grpSignalCheck.Text = "映像信号の無入力監視時間";
            // 
            // optOff
            // 
            this.optOff.AutoSize = true;
            this.optOff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.optOff.Location = new System.Drawing.Point(14, 21);
            this.optOff.Name = "optOff";
            this.optOff.Size = new System.Drawing.Size(40, 16);
            this.optOff.TabIndex = 7;
            this.optOff.TabStop = true;
            this.optOff.Text = "オフ";
            this.optOff.UseVisualStyleBackColor = true;
            // 
            // optOn
            // 
            this.optOn.AutoSize = true;
            this.optOn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.optOn.Location = new System.Drawing.Point(74, 21);
            this.optOn.Name = "optOn";
            this.optOn.Size = new System.Drawing.Size(41, 16);
            this.optOn.TabIndex = 8;
            this.optOn.TabStop = true;
            this.optOn.Text = "オン";
            this.optOn.UseVisualStyleBackColor = true;
            // 
            // Label102
            // 
            this.Label102.AutoSize = true;
            this.Label102.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label102.Location = new System.Drawing.Point(188, 23);
            this.Label102.Name = "Label102";
            this.Label102.Size = new System.Drawing.Size(17, 12);
            this.Label102.TabIndex = 467;
            this.Label102.Text = "秒";
            // 
            // numSignalCheck
            // 
            this.numSignalCheck.Location = new System.Drawing.Point(121, 19);
            this.numSignalCheck.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numSignalCheck.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numSignalCheck.Name = "numSignalCheck";
            this.numSignalCheck.Size = new System.Drawing.Size(61, 19);
            this.numSignalCheck.TabIndex = 9;
            this.numSignalCheck.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSignalCheck.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // Label103
            // 
            this.Label103.AutoSize = true;
            this.Label103.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label103.Location = new System.Drawing.Point(22, 19);
            this.Label103.Name = "Label103";
            this.Label103.Size = new System.Drawing.Size(49, 12);
            this.Label103.TabIndex = 674;
            this.Label103.Text = "イコライザ";
            // 
            // PanelOutputTiming
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbEqualizer);
            this.Controls.Add(this.cmbHDCP);
            this.Controls.Add(this.Label101);
            this.Controls.Add(this.grpSignalCheck);
            this.Controls.Add(this.Label103);
            this.Name = "PanelOutputTiming";
            this.Size = new System.Drawing.Size(315, 258);
            this.Load += new System.EventHandler(this.PanelOutputTiming_Load);
            this.grpSignalCheck.ResumeLayout(false);
            this.grpSignalCheck.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSignalCheck)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        internal System.Windows.Forms.ComboBox cmbEqualizer;
        internal System.Windows.Forms.ComboBox cmbHDCP;
        internal System.Windows.Forms.Label Label101;
        internal System.Windows.Forms.GroupBox grpSignalCheck;
        internal System.Windows.Forms.RadioButton optOff;
        internal System.Windows.Forms.RadioButton optOn;
        internal System.Windows.Forms.Label Label102;
        internal System.Windows.Forms.NumericUpDown numSignalCheck;
        internal System.Windows.Forms.Label Label103;
    }
}
