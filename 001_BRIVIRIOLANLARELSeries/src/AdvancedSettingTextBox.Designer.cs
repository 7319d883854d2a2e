namespace BRIVIRIO.LANLARELSeries
{
    partial class AdvancedSettingTextBox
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
            this.lblName = new System.Windows.Forms.Label();
            this.numNormal = new System.Windows.Forms.NumericUpDown();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblMaximum = new System.Windows.Forms.Label();
            this.chkAdvanced = new System.Windows.Forms.CheckBox();
            this.lblName1 = new System.Windows.Forms.Label();
            this.numAdvanced1 = new System.Windows.Forms.NumericUpDown();
            this.lblUnit1 = new System.Windows.Forms.Label();
            this.lblName2 = new System.Windows.Forms.Label();
            this.numAdvanced2 = new System.Windows.Forms.NumericUpDown();
            this.lblUnit2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAdvanced1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAdvanced2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(0, 4);
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 0;
            // 
            // numNormal
            // 
            this.numNormal.Location = new System.Drawing.Point(16, 22);
            this.numNormal.Name = "numNormal";
            this.numNormal.Size = new System.Drawing.Size(70, 19);
            this.numNormal.TabIndex = 1;
            this.numNormal.ValueChanged += new System.EventHandler(this.numNormal_ValueChanged);
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(92, 25);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.TabIndex = 2;
            // 
            // lblMaximum
            // 
            this.lblMaximum.AutoSize = true;
            this.lblMaximum.Location = new System.Drawing.Point(140, 25);
            this.lblMaximum.Name = "lblMaximum";
            this.lblMaximum.TabIndex = 3;
            // 
            // chkAdvanced
            // 
            this.chkAdvanced.AutoSize = true;
            this.chkAdvanced.Location = new System.Drawing.Point(16, 48);
            this.chkAdvanced.Name = "chkAdvanced";
            this.chkAdvanced.TabIndex = 4;
            this.chkAdvanced.UseVisualStyleBackColor = true;
            this.chkAdvanced.CheckedChanged += new System.EventHandler(this.chkAdvanced_CheckedChanged);
            // 
            // lblName1
            // 
            this.lblName1.AutoSize = true;
            this.lblName1.Location = new System.Drawing.Point(32, 77);
            this.lblName1.Name = "lblName1";
            this.lblName1.TabIndex = 5;
            // 
            // numAdvanced1
            // 
            this.numAdvanced1.Location = new System.Drawing.Point(90, 74);
            this.numAdvanced1.Name = "numAdvanced1";
            this.numAdvanced1.Size = new System.Drawing.Size(70, 19);
            this.numAdvanced1.TabIndex = 6;
            this.numAdvanced1.ValueChanged += new System.EventHandler(this.numAdvanced_ValueChanged);
            // 
            // lblUnit1
            // 
            this.lblUnit1.AutoSize = true;
            this.lblUnit1.Location = new System.Drawing.Point(166, 77);
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.TabIndex = 7;
            // 
            // lblName2
            // 
            this.lblName2.AutoSize = true;
            this.lblName2.Location = new System.Drawing.Point(206, 77);
            this.lblName2.Name = "lblName2";
            this.lblName2.TabIndex = 8;
            // 
            // numAdvanced2
            // 
            this.numAdvanced2.Location = new System.Drawing.Point(264, 74);
            this.numAdvanced2.Name = "numAdvanced2";
            this.numAdvanced2.Size = new System.Drawing.Size(70, 19);
            this.numAdvanced2.TabIndex = 9;
            this.numAdvanced2.ValueChanged += new System.EventHandler(this.numAdvanced_ValueChanged);
            // 
            // lblUnit2
            // 
            this.lblUnit2.AutoSize = true;
            this.lblUnit2.Location = new System.Drawing.Point(340, 77);
            this.lblUnit2.Name = "lblUnit2";
            this.lblUnit2.TabIndex = 10;
            // 
            // AdvancedSettingTextBox
            // 
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.numNormal);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblMaximum);
            this.Controls.Add(this.chkAdvanced);
            this.Controls.Add(this.lblName1);
            this.Controls.Add(this.numAdvanced1);
            this.Controls.Add(this.lblUnit1);
            this.Controls.Add(this.lblName2);
            this.Controls.Add(this.numAdvanced2);
            this.Controls.Add(this.lblUnit2);
            this.Name = "AdvancedSettingTextBox";
            this.Size = new System.Drawing.Size(380, 100);
            ((System.ComponentModel.ISupportInitialize)(this.numNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAdvanced1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAdvanced2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.NumericUpDown numNormal;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblMaximum;
        private System.Windows.Forms.CheckBox chkAdvanced;
        private System.Windows.Forms.Label lblName1;
        private System.Windows.Forms.NumericUpDown numAdvanced1;
        private System.Windows.Forms.Label lblUnit1;
        private System.Windows.Forms.Label lblName2;
        private System.Windows.Forms.NumericUpDown numAdvanced2;
        private System.Windows.Forms.Label lblUnit2;
    }
}
