namespace BRIVIRIO.LANLARELSeries
{
    partial class FDX2SeriesVideoSyncForm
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
            this.lblBoards = new System.Windows.Forms.Label();
            this.grdBoards = new System.Windows.Forms.DataGridView();
            this.colBoard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVideoSyncMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.lblOutputs = new System.Windows.Forms.Label();
            this.grdOutputs = new System.Windows.Forms.DataGridView();
            this.colOutput = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVideoSyncProcessing = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btnAuto = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdBoards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOutputs)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBoards
            // 
            this.lblBoards.Location = new System.Drawing.Point(12, 9);
            this.lblBoards.Name = "lblBoards";
            this.lblBoards.Size = new System.Drawing.Size(200, 18);
            this.lblBoards.Text = "Video sync mode (output board)";
            // 
            // grdBoards
            // 
            this.grdBoards.AllowUserToAddRows = false;
            this.grdBoards.AllowUserToDeleteRows = false;
            this.grdBoards.AllowUserToResizeRows = false;
            this.grdBoards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdBoards.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colBoard, this.colVideoSyncMode });
            this.grdBoards.Location = new System.Drawing.Point(12, 30);
            this.grdBoards.Name = "grdBoards";
            this.grdBoards.RowHeadersVisible = false;
            this.grdBoards.Size = new System.Drawing.Size(240, 330);
            this.grdBoards.TabIndex = 0;
            this.grdBoards.CurrentCellDirtyStateChanged += new System.EventHandler(this.grid_CurrentCellDirtyStateChanged);
            // 
            // colBoard
            // 
            this.colBoard.HeaderText = "Board";
            this.colBoard.Name = "colBoard";
            this.colBoard.ReadOnly = true;
            this.colBoard.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBoard.Width = 60;
            // 
            // colVideoSyncMode
            // 
            this.colVideoSyncMode.HeaderText = "Video sync mode";
            this.colVideoSyncMode.Name = "colVideoSyncMode";
            this.colVideoSyncMode.Width = 160;
            // 
            // lblOutputs
            // 
            this.lblOutputs.Location = new System.Drawing.Point(270, 9);
            this.lblOutputs.Name = "lblOutputs";
            this.lblOutputs.Size = new System.Drawing.Size(200, 18);
            this.lblOutputs.Text = "Video sync processing (output)";
            // 
            // grdOutputs
            // 
            this.grdOutputs.AllowUserToAddRows = false;
            this.grdOutputs.AllowUserToDeleteRows = false;
            this.grdOutputs.AllowUserToResizeRows = false;
            this.grdOutputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdOutputs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colOutput, this.colVideoSyncProcessing });
            this.grdOutputs.Location = new System.Drawing.Point(270, 30);
            this.grdOutputs.Name = "grdOutputs";
            this.grdOutputs.RowHeadersVisible = false;
            this.grdOutputs.Size = new System.Drawing.Size(240, 330);
            this.grdOutputs.TabIndex = 1;
            this.grdOutputs.CurrentCellDirtyStateChanged += new System.EventHandler(this.grid_CurrentCellDirtyStateChanged);
            // 
            // colOutput
            // 
            this.colOutput.HeaderText = "Output";
            this.colOutput.Name = "colOutput";
            this.colOutput.ReadOnly = true;
            this.colOutput.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colOutput.Width = 60;
            // 
            // colVideoSyncProcessing
            // 
            this.colVideoSyncProcessing.HeaderText = "Video sync processing";
            this.colVideoSyncProcessing.Name = "colVideoSyncProcessing";
            this.colVideoSyncProcessing.Width = 160;
            // 
            // btnAuto
            // 
            this.btnAuto.Location = new System.Drawing.Point(12, 372);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(140, 25);
            this.btnAuto.TabIndex = 2;
            this.btnAuto.Text = "Auto (from the layout)";
            this.btnAuto.UseVisualStyleBackColor = true;
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(435, 372);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FDX2SeriesVideoSyncForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(524, 409);
            this.Controls.Add(this.lblBoards);
            this.Controls.Add(this.grdBoards);
            this.Controls.Add(this.lblOutputs);
            this.Controls.Add(this.grdOutputs);
            this.Controls.Add(this.btnAuto);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FDX2SeriesVideoSyncForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Video sync";
            ((System.ComponentModel.ISupportInitialize)(this.grdBoards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOutputs)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblBoards;
        private System.Windows.Forms.DataGridView grdBoards;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBoard;
        private System.Windows.Forms.DataGridViewComboBoxColumn colVideoSyncMode;
        private System.Windows.Forms.Label lblOutputs;
        private System.Windows.Forms.DataGridView grdOutputs;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOutput;
        private System.Windows.Forms.DataGridViewComboBoxColumn colVideoSyncProcessing;
        private System.Windows.Forms.Button btnAuto;
        private System.Windows.Forms.Button btnClose;
    }
}
