namespace BRIVIRIO.LANLARELSeries
{
    partial class DisplayMonitorViewPanel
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblVideoWallPositionValue = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblIPAddressValue = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbInputAspect = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbOutputAspect = new System.Windows.Forms.ComboBox();
            this.btnUnitSetting = new System.Windows.Forms.Button();
            this.btnFrontSetting = new System.Windows.Forms.Button();
            this.btnBezel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblVideoWallPositionValue);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblIPAddressValue);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbInputAspect);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbOutputAspect);
            this.groupBox1.Controls.Add(this.btnUnitSetting);
            this.groupBox1.Controls.Add(this.btnFrontSetting);
            this.groupBox1.Controls.Add(this.btnBezel);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Selected cells";
            this.groupBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.Painting);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 15);
            this.label1.Text = "Position";
            // 
            // lblVideoWallPositionValue
            // 
            this.lblVideoWallPositionValue.BackColor = System.Drawing.Color.Transparent;
            this.lblVideoWallPositionValue.Location = new System.Drawing.Point(20, 40);
            this.lblVideoWallPositionValue.Name = "lblVideoWallPositionValue";
            this.lblVideoWallPositionValue.Size = new System.Drawing.Size(170, 15);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(10, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 15);
            this.label2.Text = "IP address";
            // 
            // lblIPAddressValue
            // 
            this.lblIPAddressValue.BackColor = System.Drawing.Color.Transparent;
            this.lblIPAddressValue.Location = new System.Drawing.Point(20, 80);
            this.lblIPAddressValue.Name = "lblIPAddressValue";
            this.lblIPAddressValue.Size = new System.Drawing.Size(170, 15);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(10, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(180, 15);
            this.label3.Text = global::LANLAREL_Series_Multi.Properties.Resources.InputAspect;
            // 
            // cmbInputAspect
            // 
            this.cmbInputAspect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputAspect.Location = new System.Drawing.Point(20, 120);
            this.cmbInputAspect.Name = "cmbInputAspect";
            this.cmbInputAspect.Size = new System.Drawing.Size(170, 21);
            this.cmbInputAspect.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(10, 150);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(180, 15);
            this.label4.Text = global::LANLAREL_Series_Multi.Properties.Resources.OutputAspect;
            // 
            // cmbOutputAspect
            // 
            this.cmbOutputAspect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputAspect.Location = new System.Drawing.Point(20, 168);
            this.cmbOutputAspect.Name = "cmbOutputAspect";
            this.cmbOutputAspect.Size = new System.Drawing.Size(170, 21);
            this.cmbOutputAspect.TabIndex = 1;
            // 
            // btnUnitSetting
            // 
            this.btnUnitSetting.ForeColor = System.Drawing.Color.FromArgb(0, 0, 90);
            this.btnUnitSetting.Location = new System.Drawing.Point(20, 205);
            this.btnUnitSetting.Name = "btnUnitSetting";
            this.btnUnitSetting.Size = new System.Drawing.Size(170, 25);
            this.btnUnitSetting.TabIndex = 2;
            this.btnUnitSetting.Text = global::LANLAREL_Series_Multi.Properties.Resources.Settings;
            this.btnUnitSetting.UseVisualStyleBackColor = true;
            this.btnUnitSetting.Click += new System.EventHandler(this.btnUnitSetting_Click);
            // 
            // btnFrontSetting
            // 
            this.btnFrontSetting.ForeColor = System.Drawing.Color.FromArgb(0, 0, 90);
            this.btnFrontSetting.Location = new System.Drawing.Point(20, 236);
            this.btnFrontSetting.Name = "btnFrontSetting";
            this.btnFrontSetting.Size = new System.Drawing.Size(170, 25);
            this.btnFrontSetting.TabIndex = 3;
            this.btnFrontSetting.Text = global::LANLAREL_Series_Multi.Properties.Resources.FrontSettings;
            this.btnFrontSetting.UseVisualStyleBackColor = true;
            this.btnFrontSetting.Click += new System.EventHandler(this.btnFrontSetting_Click);
            // 
            // btnBezel
            // 
            this.btnBezel.ForeColor = System.Drawing.Color.FromArgb(0, 0, 90);
            this.btnBezel.Location = new System.Drawing.Point(20, 267);
            this.btnBezel.Name = "btnBezel";
            this.btnBezel.Size = new System.Drawing.Size(170, 25);
            this.btnBezel.TabIndex = 4;
            this.btnBezel.Text = global::LANLAREL_Series_Multi.Properties.Resources.Bezel;
            this.btnBezel.UseVisualStyleBackColor = true;
            this.btnBezel.Click += new System.EventHandler(this.btnBezel_Click);
            // 
            // DisplayMonitorViewPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "DisplayMonitorViewPanel";
            this.Size = new System.Drawing.Size(210, 305);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblVideoWallPositionValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblIPAddressValue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbInputAspect;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbOutputAspect;
        private System.Windows.Forms.Button btnUnitSetting;
        private System.Windows.Forms.Button btnFrontSetting;
        private System.Windows.Forms.Button btnBezel;
    }
}
