namespace BRIVIRIO.LANLARELSeries
{
    partial class LANLARELSeriesVideoWallPanel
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LANLARELSeriesVideoWallPanel));
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            numVertical = new System.Windows.Forms.NumericUpDown();
            numHorizontal = new System.Windows.Forms.NumericUpDown();
            groupBox1 = new System.Windows.Forms.GroupBox();
            label4 = new System.Windows.Forms.Label();
            multiDisplayPictureBox1 = new VideoWallPictureBox();
            label3 = new System.Windows.Forms.Label();
            btnStatus = new System.Windows.Forms.Button();
            transparentLabel1 = new TransparentLabel();
            displayMonitorPanel1 = new DisplayMonitorViewPanel();
            videoWallGroupContextMenuStrip1 = new VideoWallGroupContextMenuStrip();
            chkVerticalMounting = new System.Windows.Forms.CheckBox();
            chkApplySizeAndPosition = new System.Windows.Forms.CheckBox();
            chkOneDisplayOneVideoOutput = new System.Windows.Forms.CheckBox();
            cmbExternalSync = new System.Windows.Forms.ComboBox();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            cmbTestPattern = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)numVertical).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numHorizontal).BeginInit();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)multiDisplayPictureBox1).BeginInit();
            SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // numVertical
            // 
            resources.ApplyResources(numVertical, "numVertical");
            numVertical.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            numVertical.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numVertical.Name = "numVertical";
            numVertical.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numHorizontal
            // 
            resources.ApplyResources(numHorizontal, "numHorizontal");
            numHorizontal.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            numHorizontal.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numHorizontal.Name = "numHorizontal";
            numHorizontal.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(multiDisplayPictureBox1);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // multiDisplayPictureBox1
            // 
            multiDisplayPictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            multiDisplayPictureBox1.Group = null;
            resources.ApplyResources(multiDisplayPictureBox1, "multiDisplayPictureBox1");
            multiDisplayPictureBox1.Name = "multiDisplayPictureBox1";
            multiDisplayPictureBox1.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // btnStatus
            // 
            resources.ApplyResources(btnStatus, "btnStatus");
            btnStatus.ForeColor = System.Drawing.Color.FromArgb(0, 0, 90);
            btnStatus.Name = "btnStatus";
            btnStatus.UseVisualStyleBackColor = true;
            btnStatus.Click += btnStatus_Click;
            // 
            // transparentLabel1
            // 
            resources.ApplyResources(transparentLabel1, "transparentLabel1");
            transparentLabel1.Name = "transparentLabel1";
            // 
            // displayMonitorPanel1
            // 
            displayMonitorPanel1.Group = null;
            resources.ApplyResources(displayMonitorPanel1, "displayMonitorPanel1");
            displayMonitorPanel1.Name = "displayMonitorPanel1";
            // 
            // videoWallGroupContextMenuStrip1
            // 
            videoWallGroupContextMenuStrip1.Name = "videoWallGroupContextMenuStrip1";
            videoWallGroupContextMenuStrip1.SelectedPictures = null;
            resources.ApplyResources(videoWallGroupContextMenuStrip1, "videoWallGroupContextMenuStrip1");
            // 
            // chkVerticalMounting
            // 
            resources.ApplyResources(chkVerticalMounting, "chkVerticalMounting");
            chkVerticalMounting.Name = "chkVerticalMounting";
            chkVerticalMounting.UseVisualStyleBackColor = true;
            // 
            // chkApplySizeAndPosition
            // 
            resources.ApplyResources(chkApplySizeAndPosition, "chkApplySizeAndPosition");
            chkApplySizeAndPosition.Name = "chkApplySizeAndPosition";
            chkApplySizeAndPosition.UseVisualStyleBackColor = true;
            // 
            // chkOneDisplayOneVideoOutput
            // 
            resources.ApplyResources(chkOneDisplayOneVideoOutput, "chkOneDisplayOneVideoOutput");
            chkOneDisplayOneVideoOutput.Name = "chkOneDisplayOneVideoOutput";
            chkOneDisplayOneVideoOutput.UseVisualStyleBackColor = true;
            // 
            // cmbExternalSync
            // 
            cmbExternalSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbExternalSync.FormattingEnabled = true;
            cmbExternalSync.Items.AddRange(new object[] { resources.GetString("cmbExternalSync.Items"), resources.GetString("cmbExternalSync.Items1"), resources.GetString("cmbExternalSync.Items2") });
            resources.ApplyResources(cmbExternalSync, "cmbExternalSync");
            cmbExternalSync.Name = "cmbExternalSync";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // cmbTestPattern
            // 
            cmbTestPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbTestPattern.FormattingEnabled = true;
            cmbTestPattern.Items.AddRange(new object[] { resources.GetString("cmbTestPattern.Items"), resources.GetString("cmbTestPattern.Items1"), resources.GetString("cmbTestPattern.Items2"), resources.GetString("cmbTestPattern.Items3"), resources.GetString("cmbTestPattern.Items4"), resources.GetString("cmbTestPattern.Items5"), resources.GetString("cmbTestPattern.Items6"), resources.GetString("cmbTestPattern.Items7"), resources.GetString("cmbTestPattern.Items8"), resources.GetString("cmbTestPattern.Items9"), resources.GetString("cmbTestPattern.Items10") });
            resources.ApplyResources(cmbTestPattern, "cmbTestPattern");
            cmbTestPattern.Name = "cmbTestPattern";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ContextMenuStrip = videoWallGroupContextMenuStrip1;
            Controls.Add(label6);
            Controls.Add(cmbTestPattern);
            Controls.Add(label5);
            Controls.Add(cmbExternalSync);
            Controls.Add(chkOneDisplayOneVideoOutput);
            Controls.Add(chkApplySizeAndPosition);
            Controls.Add(chkVerticalMounting);
            Controls.Add(transparentLabel1);
            Controls.Add(btnStatus);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(numVertical);
            Controls.Add(numHorizontal);
            Controls.Add(groupBox1);
            Controls.Add(displayMonitorPanel1);
            Name = "VideoWallPanel";
            Load += VideoWallPanel_Load;
            ((System.ComponentModel.ISupportInitialize)numVertical).EndInit();
            ((System.ComponentModel.ISupportInitialize)numHorizontal).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)multiDisplayPictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numVertical;
        private System.Windows.Forms.NumericUpDown numHorizontal;
        private VideoWallPictureBox multiDisplayPictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnStatus;
        private DisplayMonitorViewPanel displayMonitorPanel1;
        private TransparentLabel transparentLabel1;
        private System.Windows.Forms.Label label4;
        private VideoWallGroupContextMenuStrip videoWallGroupContextMenuStrip1;
        private System.Windows.Forms.CheckBox chkVerticalMounting;
        private System.Windows.Forms.CheckBox chkApplySizeAndPosition;
        private System.Windows.Forms.CheckBox chkOneDisplayOneVideoOutput;
        private System.Windows.Forms.ComboBox cmbExternalSync;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbTestPattern;
    }
}
