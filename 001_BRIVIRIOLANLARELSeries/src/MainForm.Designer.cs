namespace BRIVIRIO.LANLARELSeries
{
    partial class MainForm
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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaveVideoWallPattern = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaveSettingFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUnit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAddUnits = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUnitSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCopySettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWriteToUnitAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuApplicationMode = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.lblGroup = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.treeView = new MultiDisplayFilterTreeView();
            this.videoWallPanel = new LANLARELSeriesVideoWallPanel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblMode = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuFile, this.menuUnit, this.menuSettings, this.menuHelp });
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1044, 24);
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuSaveVideoWallPattern, this.menuSaveSettingFiles, this.menuBackup, this.menuRestore, new System.Windows.Forms.ToolStripSeparator(), this.menuClear });
            this.menuFile.Name = "menuFile";
            this.menuFile.Text = "File";
            // 
            // menuSaveVideoWallPattern
            // 
            this.menuSaveVideoWallPattern.Name = "menuSaveVideoWallPattern";
            this.menuSaveVideoWallPattern.Text = "Save video wall pattern to units...";
            this.menuSaveVideoWallPattern.Click += new System.EventHandler(this.menuSaveVideoWallPattern_Click);
            // 
            // menuSaveSettingFiles
            // 
            this.menuSaveSettingFiles.Name = "menuSaveSettingFiles";
            this.menuSaveSettingFiles.Text = "Save setting files...";
            this.menuSaveSettingFiles.Click += new System.EventHandler(this.menuSaveSettingFiles_Click);
            // 
            // menuBackup
            // 
            this.menuBackup.Name = "menuBackup";
            this.menuBackup.Text = "Backup...";
            this.menuBackup.Click += new System.EventHandler(this.menuBackup_Click);
            // 
            // menuRestore
            // 
            this.menuRestore.Name = "menuRestore";
            this.menuRestore.Text = "Restore...";
            this.menuRestore.Click += new System.EventHandler(this.menuRestore_Click);
            // 
            // menuClear
            // 
            this.menuClear.Name = "menuClear";
            this.menuClear.Text = "Clear";
            this.menuClear.Click += new System.EventHandler(this.menuClear_Click);
            // 
            // menuUnit
            // 
            this.menuUnit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuAddUnits, this.menuUnitSettings, this.menuCopySettings, this.menuStatus, new System.Windows.Forms.ToolStripSeparator(), this.menuWriteToUnitAll });
            this.menuUnit.Name = "menuUnit";
            this.menuUnit.Text = "Unit";
            this.menuUnit.DropDownOpening += new System.EventHandler(this.menuUnit_DropDownOpening);
            // 
            // menuAddUnits
            // 
            this.menuAddUnits.Name = "menuAddUnits";
            this.menuAddUnits.Text = "Add units...";
            this.menuAddUnits.Click += new System.EventHandler(this.menuAddUnits_Click);
            // 
            // menuUnitSettings
            // 
            this.menuUnitSettings.Name = "menuUnitSettings";
            this.menuUnitSettings.Text = global::LANLAREL_Series_Multi.Properties.Resources.Settings + "...";
            this.menuUnitSettings.Click += new System.EventHandler(this.menuUnitSettings_Click);
            // 
            // menuCopySettings
            // 
            this.menuCopySettings.Name = "menuCopySettings";
            this.menuCopySettings.Text = "Copy settings...";
            this.menuCopySettings.Click += new System.EventHandler(this.menuCopySettings_Click);
            // 
            // menuStatus
            // 
            this.menuStatus.Name = "menuStatus";
            this.menuStatus.Text = "Status...";
            this.menuStatus.Click += new System.EventHandler(this.menuStatus_Click);
            // 
            // menuWriteToUnitAll
            // 
            this.menuWriteToUnitAll.Name = "menuWriteToUnitAll";
            this.menuWriteToUnitAll.Text = "Write to units (all)";
            this.menuWriteToUnitAll.Click += new System.EventHandler(this.menuWriteToUnitAll_Click);
            // 
            // menuSettings
            // 
            this.menuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuApplicationMode, this.menuEditGroups });
            this.menuSettings.Name = "menuSettings";
            this.menuSettings.Text = "Settings";
            // 
            // menuApplicationMode
            // 
            this.menuApplicationMode.Name = "menuApplicationMode";
            this.menuApplicationMode.Text = "Application mode...";
            this.menuApplicationMode.Click += new System.EventHandler(this.menuApplicationMode_Click);
            // 
            // menuEditGroups
            // 
            this.menuEditGroups.Name = "menuEditGroups";
            this.menuEditGroups.Text = "Edit video wall groups...";
            this.menuEditGroups.Click += new System.EventHandler(this.menuEditGroups_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuVersion });
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Text = "Help";
            // 
            // menuVersion
            // 
            this.menuVersion.Name = "menuVersion";
            this.menuVersion.Text = global::LANLAREL_Series_Multi.Properties.Resources.Version + "...";
            this.menuVersion.Click += new System.EventHandler(this.menuVersion_Click);
            // 
            // lblGroup
            // 
            this.lblGroup.Location = new System.Drawing.Point(12, 34);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(110, 18);
            this.lblGroup.Text = "Video wall group";
            // 
            // cmbGroup
            // 
            this.cmbGroup.DisplayMember = "Name";
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.Location = new System.Drawing.Point(125, 31);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(200, 21);
            this.cmbGroup.TabIndex = 0;
            // 
            // treeView
            // 
            this.treeView.HideSelection = false;
            this.treeView.Location = new System.Drawing.Point(12, 60);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(200, 500);
            this.treeView.TabIndex = 1;
            // 
            // videoWallPanel
            // 
            this.videoWallPanel.AllowDrop = true;
            this.videoWallPanel.Location = new System.Drawing.Point(222, 60);
            this.videoWallPanel.Name = "videoWallPanel";
            this.videoWallPanel.Size = new System.Drawing.Size(810, 500);
            this.videoWallPanel.TabIndex = 2;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.lblStatus, this.lblMode });
            this.statusStrip.Name = "statusStrip";
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Spring = true;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMode
            // 
            this.lblMode.Name = "lblMode";
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1044, 592);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.videoWallPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuSaveVideoWallPattern;
        private System.Windows.Forms.ToolStripMenuItem menuSaveSettingFiles;
        private System.Windows.Forms.ToolStripMenuItem menuBackup;
        private System.Windows.Forms.ToolStripMenuItem menuRestore;
        private System.Windows.Forms.ToolStripMenuItem menuClear;
        private System.Windows.Forms.ToolStripMenuItem menuUnit;
        private System.Windows.Forms.ToolStripMenuItem menuAddUnits;
        private System.Windows.Forms.ToolStripMenuItem menuUnitSettings;
        private System.Windows.Forms.ToolStripMenuItem menuCopySettings;
        private System.Windows.Forms.ToolStripMenuItem menuStatus;
        private System.Windows.Forms.ToolStripMenuItem menuWriteToUnitAll;
        private System.Windows.Forms.ToolStripMenuItem menuSettings;
        private System.Windows.Forms.ToolStripMenuItem menuApplicationMode;
        private System.Windows.Forms.ToolStripMenuItem menuEditGroups;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuVersion;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.ComboBox cmbGroup;
        private MultiDisplayFilterTreeView treeView;
        private LANLARELSeriesVideoWallPanel videoWallPanel;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ToolStripStatusLabel lblMode;
    }
}
