namespace BRIVIRIO.LANLARELSeries {
    partial class FDX2SeriesAudioOutputPanel {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDX2SeriesAudioOutputPanel));
            this.numLipSync1 = new System.Windows.Forms.NumericUpDown();
            this.cmbMultiAudio1 = new System.Windows.Forms.ComboBox();
            this.lblMultiAudio = new System.Windows.Forms.Label();
            this.lblOutputLipSync = new System.Windows.Forms.Label();
            this.lblFrame = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numLipSync1)).BeginInit();
            this.SuspendLayout();
            // 
            // numLipSync1
            // 
            resources.ApplyResources(this.numLipSync1, "numLipSync1");
            this.numLipSync1.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numLipSync1.Name = "numLipSync1";
            this.numLipSync1.ValueChanged += new System.EventHandler(this.numLipSync1_ValueChanged);
            // 
            // cmbMultiAudio1
            // 
            resources.ApplyResources(this.cmbMultiAudio1, "cmbMultiAudio1");
            this.cmbMultiAudio1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMultiAudio1.FormattingEnabled = true;
            this.cmbMultiAudio1.Items.AddRange(new object[] {
            resources.GetString("cmbMultiAudio1.Items"),
            resources.GetString("cmbMultiAudio1.Items1")});
            this.cmbMultiAudio1.Name = "cmbMultiAudio1";
            this.cmbMultiAudio1.SelectedIndexChanged += new System.EventHandler(this.cmbMultiAudio1_SelectedIndexChanged);
            // 
            // lblMultiAudio
            // 
            resources.ApplyResources(this.lblMultiAudio, "lblMultiAudio");
            this.lblMultiAudio.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMultiAudio.Name = "lblMultiAudio";
            // 
            // lblOutputLipSync
            // 
            resources.ApplyResources(this.lblOutputLipSync, "lblOutputLipSync");
            this.lblOutputLipSync.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOutputLipSync.Name = "lblOutputLipSync";
            // 
            // lblFrame
            // 
            resources.ApplyResources(this.lblFrame, "lblFrame");
            this.lblFrame.Name = "lblFrame";
            // 
            // FDX2SeriesAudioOutputPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numLipSync1);
            this.Controls.Add(this.cmbMultiAudio1);
            this.Controls.Add(this.lblMultiAudio);
            this.Controls.Add(this.lblOutputLipSync);
            this.Controls.Add(this.lblFrame);
            this.Name = "FDX2SeriesAudioOutputPanel";
            this.Load += new System.EventHandler(this.AudioOutputPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numLipSync1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        internal System.Windows.Forms.NumericUpDown numLipSync1;
        internal System.Windows.Forms.ComboBox cmbMultiAudio1;
        internal System.Windows.Forms.Label lblMultiAudio;
        internal System.Windows.Forms.Label lblOutputLipSync;
        internal System.Windows.Forms.Label lblFrame;
    }
}
