namespace BRIVIRIO.LANLARELSeries
{
    partial class ApplicationModeForm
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.optEdit = new System.Windows.Forms.RadioButton();
            this.optSynchronize = new System.Windows.Forms.RadioButton();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.optEdit);
            this.groupBox1.Controls.Add(this.optSynchronize);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 80);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = LANLAREL_Series_Multi.Properties.Resources.ApplicationType;
            // 
            // optEdit
            // 
            this.optEdit.Location = new System.Drawing.Point(15, 22);
            this.optEdit.Name = "optEdit";
            this.optEdit.Size = new System.Drawing.Size(270, 22);
            this.optEdit.TabIndex = 0;
            this.optEdit.Text = "Edit (settings stay in this application)";
            this.optEdit.UseVisualStyleBackColor = true;
            // 
            // optSynchronize
            // 
            this.optSynchronize.Location = new System.Drawing.Point(15, 48);
            this.optSynchronize.Name = "optSynchronize";
            this.optSynchronize.Size = new System.Drawing.Size(270, 22);
            this.optSynchronize.TabIndex = 1;
            this.optSynchronize.Text = "Synchronize (settings are sent to the units)";
            this.optSynchronize.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(156, 102);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 25);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = LANLAREL_Series_Multi.Properties.Resources.OK;
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(237, 102);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Cancel";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ApplicationModeForm
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(324, 139);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApplicationModeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LANLAREL_Series_Multi.Properties.Resources.ApplicationType;
            this.Load += new System.EventHandler(this.ApplicationModeForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton optEdit;
        private System.Windows.Forms.RadioButton optSynchronize;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
    }
}
