namespace BRIVIRIO.LANLARELSeries
{
    partial class AudioOutSelectPanel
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
            this.lblAudio = new System.Windows.Forms.Label();
            this.cmbWindow = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblAudio
            // 
            this.lblAudio.Location = new System.Drawing.Point(3, 7);
            this.lblAudio.Name = "lblAudio";
            this.lblAudio.Size = new System.Drawing.Size(110, 15);
            this.lblAudio.Text = "Audio of window";
            // 
            // cmbWindow
            // 
            this.cmbWindow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWindow.FormattingEnabled = true;
            this.cmbWindow.Items.AddRange(new object[] { "1", "2", "3", "4" });
            this.cmbWindow.Location = new System.Drawing.Point(120, 3);
            this.cmbWindow.Name = "cmbWindow";
            this.cmbWindow.Size = new System.Drawing.Size(60, 21);
            this.cmbWindow.TabIndex = 0;
            // 
            // AudioOutSelectPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblAudio);
            this.Controls.Add(this.cmbWindow);
            this.Name = "AudioOutSelectPanel";
            this.Size = new System.Drawing.Size(190, 28);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblAudio;
        private System.Windows.Forms.ComboBox cmbWindow;
    }
}
