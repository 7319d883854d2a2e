namespace BRIVIRIO.LANLARELSeries
{
    partial class FDX2SeriesInputTimingPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDX2SeriesInputTimingPanel));
            this.lblInputVSizeLine = new System.Windows.Forms.Label();
            this.lblInputVPositionLine = new System.Windows.Forms.Label();
            this.lblHSizeDot = new System.Windows.Forms.Label();
            this.lblInputHPositionDot = new System.Windows.Forms.Label();
            this.NumVSize = new System.Windows.Forms.NumericUpDown();
            this.lblInputVSize = new System.Windows.Forms.Label();
            this.NumVPosition = new System.Windows.Forms.NumericUpDown();
            this.lblInputVPosition = new System.Windows.Forms.Label();
            this.NumHSize = new System.Windows.Forms.NumericUpDown();
            this.lblInputHSize = new System.Windows.Forms.Label();
            this.numHPosition = new System.Windows.Forms.NumericUpDown();
            this.lblInputHPosition = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.NumVSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumVPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumHSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHPosition)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInputVSizeLine
            // 
            resources.ApplyResources(this.lblInputVSizeLine, "lblInputVSizeLine");
            this.lblInputVSizeLine.Name = "lblInputVSizeLine";
            // 
            // lblInputVPositionLine
            // 
            resources.ApplyResources(this.lblInputVPositionLine, "lblInputVPositionLine");
            this.lblInputVPositionLine.Name = "lblInputVPositionLine";
            // 
            // lblHSizeDot
            // 
            resources.ApplyResources(this.lblHSizeDot, "lblHSizeDot");
            this.lblHSizeDot.Name = "lblHSizeDot";
            // 
            // lblInputHPositionDot
            // 
            resources.ApplyResources(this.lblInputHPositionDot, "lblInputHPositionDot");
            this.lblInputHPositionDot.Name = "lblInputHPositionDot";
            // 
            // NumVSize
            // 
            resources.ApplyResources(this.NumVSize, "NumVSize");
            this.NumVSize.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.NumVSize.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            -2147483648});
            this.NumVSize.Name = "NumVSize";
            this.NumVSize.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.NumVSize.ValueChanged += new System.EventHandler(this.NumVSize_ValueChanged);
            // 
            // lblInputVSize
            // 
            resources.ApplyResources(this.lblInputVSize, "lblInputVSize");
            this.lblInputVSize.Name = "lblInputVSize";
            // 
            // NumVPosition
            // 
            resources.ApplyResources(this.NumVPosition, "NumVPosition");
            this.NumVPosition.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.NumVPosition.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            -2147483648});
            this.NumVPosition.Name = "NumVPosition";
            this.NumVPosition.ValueChanged += new System.EventHandler(this.NumVPosition_ValueChanged);
            // 
            // lblInputVPosition
            // 
            resources.ApplyResources(this.lblInputVPosition, "lblInputVPosition");
            this.lblInputVPosition.Name = "lblInputVPosition";
            // 
            // NumHSize
            // 
            resources.ApplyResources(this.NumHSize, "NumHSize");
            this.NumHSize.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.NumHSize.Name = "NumHSize";
            this.NumHSize.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NumHSize.ValueChanged += new System.EventHandler(this.NumHSize_ValueChanged);
            // 
            // lblInputHSize
            // 
            resources.ApplyResources(this.lblInputHSize, "lblInputHSize");
            this.lblInputHSize.Name = "lblInputHSize";
            // 
            // numHPosition
            // 
            resources.ApplyResources(this.numHPosition, "numHPosition");
            this.numHPosition.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numHPosition.Name = "numHPosition";
            this.numHPosition.ValueChanged += new System.EventHandler(this.numHPosition_ValueChanged);
            // 
            // lblInputHPosition
            // 
            resources.ApplyResources(this.lblInputHPosition, "lblInputHPosition");
            this.lblInputHPosition.Name = "lblInputHPosition";
            // 
            // FDX2SeriesInputTimingPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblInputVSizeLine);
            this.Controls.Add(this.lblInputVPositionLine);
            this.Controls.Add(this.lblHSizeDot);
            this.Controls.Add(this.lblInputHPositionDot);
            this.Controls.Add(this.NumVSize);
            this.Controls.Add(this.lblInputVSize);
            this.Controls.Add(this.NumVPosition);
            this.Controls.Add(this.lblInputVPosition);
            this.Controls.Add(this.NumHSize);
            this.Controls.Add(this.lblInputHSize);
            this.Controls.Add(this.numHPosition);
            this.Controls.Add(this.lblInputHPosition);
            this.Name = "FDX2SeriesInputTimingPanel";
            this.Load += new System.EventHandler(this.InputTimingPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NumVSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumVPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumHSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHPosition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.Label lblInputVSizeLine;
        internal System.Windows.Forms.Label lblInputVPositionLine;
        internal System.Windows.Forms.Label lblHSizeDot;
        internal System.Windows.Forms.Label lblInputHPositionDot;
        internal System.Windows.Forms.NumericUpDown NumVSize;
        internal System.Windows.Forms.Label lblInputVSize;
        internal System.Windows.Forms.NumericUpDown NumVPosition;
        internal System.Windows.Forms.Label lblInputVPosition;
        internal System.Windows.Forms.NumericUpDown NumHSize;
        internal System.Windows.Forms.Label lblInputHSize;
        internal System.Windows.Forms.NumericUpDown numHPosition;
        internal System.Windows.Forms.Label lblInputHPosition;
    }
}
