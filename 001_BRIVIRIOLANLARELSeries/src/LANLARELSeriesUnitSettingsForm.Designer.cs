namespace BRIVIRIO.LANLARELSeries
{
    partial class LANLARELSeriesUnitSettingsForm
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
            this.treeView = new BRIVIRIO.LANLARELSeries.UnitSettingsTreeView();
            this.outputTimingPanel = new BRIVIRIO.LANLARELSeries.LANLARELSeriesOutputTimingPanel();
            this.outputSettingPanel = new BRIVIRIO.LANLARELSeries.OutputSettingPanel();
            this.inputTimingPanel = new BRIVIRIO.LANLARELSeries.InputTimingPanel();
            this.inputSettingPanel = new BRIVIRIO.LANLARELSeries.LANLARELSeriesInputSettingPanel();
            this.videoWallSettingPanel = new BRIVIRIO.LANLARELSeries.VideoWallSettingPanel();
            this.audioOutputPanel = new BRIVIRIO.LANLARELSeries.AudioOutputPanel();
            this.edidPanel = new BRIVIRIO.LANLARELSeries.EDIDPanel();
            this.pnlPresetMemory = new System.Windows.Forms.Panel();
            this.presetMemoryPanel = new BRIVIRIO.LANLARELSeries.PresetMemoryPanel();
            this.presetMemorySettingPanel = new BRIVIRIO.LANLARELSeries.PresetMemorySettingPanel();
            this.othersPanel = new BRIVIRIO.LANLARELSeries.OthersPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlPresetMemory.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.HideSelection = false;
            this.treeView.Location = new System.Drawing.Point(12, 12);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(160, 490);
            this.treeView.TabIndex = 0;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // outputTimingPanel
            // 
            this.outputTimingPanel.Location = new System.Drawing.Point(180, 12);
            this.outputTimingPanel.Name = "outputTimingPanel";
            this.outputTimingPanel.TabIndex = 1;
            // 
            // outputSettingPanel
            // 
            this.outputSettingPanel.Location = new System.Drawing.Point(180, 12);
            this.outputSettingPanel.Name = "outputSettingPanel";
            this.outputSettingPanel.TabIndex = 2;
            // 
            // inputTimingPanel
            // 
            this.inputTimingPanel.Location = new System.Drawing.Point(180, 12);
            this.inputTimingPanel.Name = "inputTimingPanel";
            this.inputTimingPanel.TabIndex = 3;
            // 
            // inputSettingPanel
            // 
            this.inputSettingPanel.Location = new System.Drawing.Point(180, 12);
            this.inputSettingPanel.Name = "inputSettingPanel";
            this.inputSettingPanel.TabIndex = 4;
            // 
            // videoWallSettingPanel
            // 
            this.videoWallSettingPanel.Location = new System.Drawing.Point(180, 12);
            this.videoWallSettingPanel.Name = "videoWallSettingPanel";
            this.videoWallSettingPanel.TabIndex = 5;
            // 
            // audioOutputPanel
            // 
            this.audioOutputPanel.Location = new System.Drawing.Point(180, 12);
            this.audioOutputPanel.Name = "audioOutputPanel";
            this.audioOutputPanel.TabIndex = 6;
            // 
            // edidPanel
            // 
            this.edidPanel.Location = new System.Drawing.Point(180, 12);
            this.edidPanel.Name = "edidPanel";
            this.edidPanel.TabIndex = 7;
            // 
            // pnlPresetMemory
            // 
            this.pnlPresetMemory.Controls.Add(this.presetMemoryPanel);
            this.pnlPresetMemory.Controls.Add(this.presetMemorySettingPanel);
            this.pnlPresetMemory.Location = new System.Drawing.Point(180, 12);
            this.pnlPresetMemory.Name = "pnlPresetMemory";
            this.pnlPresetMemory.Size = new System.Drawing.Size(545, 490);
            this.pnlPresetMemory.TabIndex = 8;
            // 
            // presetMemoryPanel
            // 
            this.presetMemoryPanel.Location = new System.Drawing.Point(0, 0);
            this.presetMemoryPanel.Name = "presetMemoryPanel";
            this.presetMemoryPanel.TabIndex = 0;
            // 
            // presetMemorySettingPanel
            // 
            this.presetMemorySettingPanel.Location = new System.Drawing.Point(0, 339);
            this.presetMemorySettingPanel.Name = "presetMemorySettingPanel";
            this.presetMemorySettingPanel.TabIndex = 1;
            // 
            // othersPanel
            // 
            this.othersPanel.Location = new System.Drawing.Point(180, 12);
            this.othersPanel.Name = "othersPanel";
            this.othersPanel.TabIndex = 9;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(650, 510);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // LANLARELSeriesUnitSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 547);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.outputTimingPanel);
            this.Controls.Add(this.outputSettingPanel);
            this.Controls.Add(this.inputTimingPanel);
            this.Controls.Add(this.inputSettingPanel);
            this.Controls.Add(this.videoWallSettingPanel);
            this.Controls.Add(this.audioOutputPanel);
            this.Controls.Add(this.edidPanel);
            this.Controls.Add(this.pnlPresetMemory);
            this.Controls.Add(this.othersPanel);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LANLARELSeriesUnitSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LANLAREL_Series_Multi.Properties.Resources.Settings;
            this.Load += new System.EventHandler(this.LANLARELSeriesUnitSettingsForm_Load);
            this.pnlPresetMemory.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private UnitSettingsTreeView treeView;
        private LANLARELSeriesOutputTimingPanel outputTimingPanel;
        private OutputSettingPanel outputSettingPanel;
        private InputTimingPanel inputTimingPanel;
        private LANLARELSeriesInputSettingPanel inputSettingPanel;
        private VideoWallSettingPanel videoWallSettingPanel;
        private AudioOutputPanel audioOutputPanel;
        private EDIDPanel edidPanel;
        private System.Windows.Forms.Panel pnlPresetMemory;
        private PresetMemoryPanel presetMemoryPanel;
        private PresetMemorySettingPanel presetMemorySettingPanel;
        private OthersPanel othersPanel;
        private System.Windows.Forms.Button btnClose;
    }
}
