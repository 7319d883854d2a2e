using BRIVIRIO.MultiView.Controls;
namespace BRIVIRIO.LANLARELSeries
{
    partial class CombinationVideoPanel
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CombinationVideoPanel));
            combinationVideoFrontPanel21 = new BRIVIRIO.MultiView.Controls.CombinationVideoFrontPanel2();
            windowPictureBox4 = new WindowPictureBox();
            windowPictureBoxContextMenuStrip1 = new WindowPictureBoxContextMenuStrip();
            windowPictureBox3 = new WindowPictureBox();
            windowPictureBox2 = new WindowPictureBox();
            windowPictureBox1 = new WindowPictureBox();
            combinationVideoBackgroundPanel1 = new BRIVIRIO.MultiViewLegacy.Controls.CombinationVideoBackgroundPanel();
            label1 = new System.Windows.Forms.Label();
            cmbOut = new System.Windows.Forms.ComboBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            chkLinkVideoWall = new System.Windows.Forms.CheckBox();
            loadWindowPattenPanel1 = new LoadWindowPattenPanel();
            saveWindowPatternPanel1 = new SaveWindowPatternPanel();
            windowImageSettingPanel1 = new WindowImageSettingPanel();
            conbinationVideoBackgroundColorPanel1 = new ConbinationVideoBackgroundColorPanel();
            windowSettingAllPanel1 = new WindowSettingAllPanel();
            audioOutSelectPanel1 = new AudioOutSelectPanel();
            combinationVideoFrontPanel21.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // combinationVideoFrontPanel21
            // 
            resources.ApplyResources(combinationVideoFrontPanel21, "combinationVideoFrontPanel21");
            combinationVideoFrontPanel21.Controls.Add(windowPictureBox4);
            combinationVideoFrontPanel21.Controls.Add(windowPictureBox3);
            combinationVideoFrontPanel21.Controls.Add(windowPictureBox2);
            combinationVideoFrontPanel21.Controls.Add(windowPictureBox1);
            combinationVideoFrontPanel21.Name = "combinationVideoFrontPanel21";
            combinationVideoFrontPanel21.OutputNumber = 0;
            // 
            // windowPictureBox4
            // 
            windowPictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            windowPictureBox4.ContextMenuStrip = (System.Windows.Forms.ContextMenuStrip)windowPictureBoxContextMenuStrip1;
            windowPictureBox4.HeightInVideoPixel = -1;
            windowPictureBox4.InputAudioNo = -1;
            windowPictureBox4.InputNo = -1;
            windowPictureBox4.IsAttachToBorder = false;
            windowPictureBox4.LeftInVideoPixel = -1;
            windowPictureBox4.LineColor = System.Drawing.Color.Gray;
            resources.ApplyResources(windowPictureBox4, "windowPictureBox4");
            windowPictureBox4.Mode = WindowPictureBoxMode.Normal;
            windowPictureBox4.Name = "windowPictureBox4";
            windowPictureBox4.pAttachiflag = false;
            windowPictureBox4.PositionInVideoPixel = null;
            windowPictureBox4.PreviousPositionX = 0;
            windowPictureBox4.PreviousPositionY = 0;
            windowPictureBox4.PreviousRectangleSetting = null;
            windowPictureBox4.SizeInVideoPixel = null;
            windowPictureBox4.TopInVideoPixel = -1;
            windowPictureBox4.WidthInVideoPixel = -1;
            windowPictureBox4.WindowIndex = 0;
            // 
            // windowPictureBoxContextMenuStrip1
            // 
            windowPictureBoxContextMenuStrip1.Name = "windowPictureBoxContextMenuStrip1";
            resources.ApplyResources(windowPictureBoxContextMenuStrip1, "windowPictureBoxContextMenuStrip1");
            // 
            // windowPictureBox3
            // 
            windowPictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            windowPictureBox3.ContextMenuStrip = (System.Windows.Forms.ContextMenuStrip)windowPictureBoxContextMenuStrip1;
            windowPictureBox3.HeightInVideoPixel = -1;
            windowPictureBox3.InputAudioNo = -1;
            windowPictureBox3.InputNo = -1;
            windowPictureBox3.IsAttachToBorder = false;
            windowPictureBox3.LeftInVideoPixel = -1;
            windowPictureBox3.LineColor = System.Drawing.Color.Gray;
            resources.ApplyResources(windowPictureBox3, "windowPictureBox3");
            windowPictureBox3.Mode = WindowPictureBoxMode.Normal;
            windowPictureBox3.Name = "windowPictureBox3";
            windowPictureBox3.pAttachiflag = false;
            windowPictureBox3.PositionInVideoPixel = null;
            windowPictureBox3.PreviousPositionX = 0;
            windowPictureBox3.PreviousPositionY = 0;
            windowPictureBox3.PreviousRectangleSetting = null;
            windowPictureBox3.SizeInVideoPixel = null;
            windowPictureBox3.TopInVideoPixel = -1;
            windowPictureBox3.WidthInVideoPixel = -1;
            windowPictureBox3.WindowIndex = 0;
            // 
            // windowPictureBox2
            // 
            windowPictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            windowPictureBox2.ContextMenuStrip = (System.Windows.Forms.ContextMenuStrip)windowPictureBoxContextMenuStrip1;
            windowPictureBox2.HeightInVideoPixel = -1;
            windowPictureBox2.InputAudioNo = -1;
            windowPictureBox2.InputNo = -1;
            windowPictureBox2.IsAttachToBorder = false;
            windowPictureBox2.LeftInVideoPixel = -1;
            windowPictureBox2.LineColor = System.Drawing.Color.Gray;
            resources.ApplyResources(windowPictureBox2, "windowPictureBox2");
            windowPictureBox2.Mode = WindowPictureBoxMode.Normal;
            windowPictureBox2.Name = "windowPictureBox2";
            windowPictureBox2.pAttachiflag = false;
            windowPictureBox2.PositionInVideoPixel = null;
            windowPictureBox2.PreviousPositionX = 0;
            windowPictureBox2.PreviousPositionY = 0;
            windowPictureBox2.PreviousRectangleSetting = null;
            windowPictureBox2.SizeInVideoPixel = null;
            windowPictureBox2.TopInVideoPixel = -1;
            windowPictureBox2.WidthInVideoPixel = -1;
            windowPictureBox2.WindowIndex = 0;
            // 
            // windowPictureBox1
            // 
            windowPictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            windowPictureBox1.ContextMenuStrip = (System.Windows.Forms.ContextMenuStrip)windowPictureBoxContextMenuStrip1;
            windowPictureBox1.HeightInVideoPixel = -1;
            windowPictureBox1.InputAudioNo = -1;
            windowPictureBox1.InputNo = -1;
            windowPictureBox1.IsAttachToBorder = false;
            windowPictureBox1.LeftInVideoPixel = -1;
            windowPictureBox1.LineColor = System.Drawing.Color.Gray;
            resources.ApplyResources(windowPictureBox1, "windowPictureBox1");
            windowPictureBox1.Mode = WindowPictureBoxMode.Normal;
            windowPictureBox1.Name = "windowPictureBox1";
            windowPictureBox1.pAttachiflag = false;
            windowPictureBox1.PositionInVideoPixel = null;
            windowPictureBox1.PreviousPositionX = 0;
            windowPictureBox1.PreviousPositionY = 0;
            windowPictureBox1.PreviousRectangleSetting = null;
            windowPictureBox1.SizeInVideoPixel = null;
            windowPictureBox1.TopInVideoPixel = -1;
            windowPictureBox1.WidthInVideoPixel = -1;
            windowPictureBox1.WindowIndex = 0;
            // 
            // combinationVideoBackgroundPanel1
            // 
            combinationVideoBackgroundPanel1.BackgroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(combinationVideoBackgroundPanel1, "combinationVideoBackgroundPanel1");
            combinationVideoBackgroundPanel1.Name = "combinationVideoBackgroundPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // cmbOut
            // 
            cmbOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbOut.FormattingEnabled = true;
            resources.ApplyResources(cmbOut, "cmbOut");
            cmbOut.Name = "cmbOut";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(cmbOut);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // chkLinkVideoWall
            // 
            resources.ApplyResources(chkLinkVideoWall, "chkLinkVideoWall");
            chkLinkVideoWall.Name = "chkLinkVideoWall";
            chkLinkVideoWall.UseVisualStyleBackColor = true;
            // 
            // loadWindowPattenPanel1
            // 
            resources.ApplyResources(loadWindowPattenPanel1, "loadWindowPattenPanel1");
            loadWindowPattenPanel1.Name = "loadWindowPattenPanel1";
            loadWindowPattenPanel1.OutputNumber = 0;
            // 
            // saveWindowPatternPanel1
            // 
            resources.ApplyResources(saveWindowPatternPanel1, "saveWindowPatternPanel1");
            saveWindowPatternPanel1.Name = "saveWindowPatternPanel1";
            saveWindowPatternPanel1.OutputNumber = 0;
            // 
            // windowImageSettingPanel1
            // 
            resources.ApplyResources(windowImageSettingPanel1, "windowImageSettingPanel1");
            windowImageSettingPanel1.Name = "windowImageSettingPanel1";
            windowImageSettingPanel1.Output = 0;
            // 
            // conbinationVideoBackgroundColorPanel1
            // 
            resources.ApplyResources(conbinationVideoBackgroundColorPanel1, "conbinationVideoBackgroundColorPanel1");
            conbinationVideoBackgroundColorPanel1.Name = "conbinationVideoBackgroundColorPanel1";
            conbinationVideoBackgroundColorPanel1.OutputNumber = 0;
            // 
            // windowSettingAllPanel1
            // 
            resources.ApplyResources(windowSettingAllPanel1, "windowSettingAllPanel1");
            windowSettingAllPanel1.Name = "windowSettingAllPanel1";
            windowSettingAllPanel1.OutputNumber = 1;
            // 
            // audioOutSelectPanel1
            // 
            resources.ApplyResources(audioOutSelectPanel1, "audioOutSelectPanel1");
            audioOutSelectPanel1.Name = "audioOutSelectPanel1";
            audioOutSelectPanel1.Output = 0;
            // 
            // CombinationVideoPanel
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(audioOutSelectPanel1);
            Controls.Add(chkLinkVideoWall);
            Controls.Add(loadWindowPattenPanel1);
            Controls.Add(saveWindowPatternPanel1);
            Controls.Add(windowImageSettingPanel1);
            Controls.Add(conbinationVideoBackgroundColorPanel1);
            Controls.Add(groupBox1);
            Controls.Add(windowSettingAllPanel1);
            Controls.Add(label1);
            Controls.Add(combinationVideoFrontPanel21);
            Controls.Add(combinationVideoBackgroundPanel1);
            Name = "CombinationVideoPanel";
            Load += new System.EventHandler(CombinationVideoPanel_Load);
            combinationVideoFrontPanel21.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private BRIVIRIO.MultiView.Controls.CombinationVideoFrontPanel2 combinationVideoFrontPanel21;
        private BRIVIRIO.MultiView.Controls.WindowPictureBox windowPictureBox4;
        private BRIVIRIO.MultiView.Controls.WindowPictureBox windowPictureBox3;
        private BRIVIRIO.MultiView.Controls.WindowPictureBox windowPictureBox2;
        private BRIVIRIO.MultiView.Controls.WindowPictureBox windowPictureBox1;
        private BRIVIRIO.MultiViewLegacy.Controls.CombinationVideoBackgroundPanel combinationVideoBackgroundPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbOut;
        private WindowSettingAllPanel windowSettingAllPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private ConbinationVideoBackgroundColorPanel conbinationVideoBackgroundColorPanel1;
        private WindowPictureBoxContextMenuStrip windowPictureBoxContextMenuStrip1;
        private WindowImageSettingPanel windowImageSettingPanel1;
        private SaveWindowPatternPanel saveWindowPatternPanel1;
        private LoadWindowPattenPanel loadWindowPattenPanel1;
        private System.Windows.Forms.CheckBox chkLinkVideoWall;
        private AudioOutSelectPanel audioOutSelectPanel1;
    }
}
