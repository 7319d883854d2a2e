namespace BRIVIRIO.LANLARELSeries
{
    partial class ConnectionsSettingsForm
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
            this.optLAN = new System.Windows.Forms.RadioButton();
            this.optRS232C = new System.Windows.Forms.RadioButton();
            this.grpLAN = new System.Windows.Forms.GroupBox();
            this.lblHostName = new System.Windows.Forms.Label();
            this.txtHostName = new System.Windows.Forms.TextBox();
            this.lblPortNumber = new System.Windows.Forms.Label();
            this.numPortNumber = new System.Windows.Forms.NumericUpDown();
            this.grpRS232C = new System.Windows.Forms.GroupBox();
            this.lblComPort = new System.Windows.Forms.Label();
            this.numComPort = new System.Windows.Forms.NumericUpDown();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.lblDataBits = new System.Windows.Forms.Label();
            this.cmbDataBits = new System.Windows.Forms.ComboBox();
            this.lblParity = new System.Windows.Forms.Label();
            this.cmbParity = new System.Windows.Forms.ComboBox();
            this.lblStopBits = new System.Windows.Forms.Label();
            this.cmbStopBits = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpLAN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPortNumber)).BeginInit();
            this.grpRS232C.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numComPort)).BeginInit();
            this.SuspendLayout();
            // 
            // optLAN
            // 
            this.optLAN.Location = new System.Drawing.Point(12, 12);
            this.optLAN.Name = "optLAN";
            this.optLAN.Size = new System.Drawing.Size(100, 20);
            this.optLAN.TabIndex = 0;
            this.optLAN.Text = "LAN";
            this.optLAN.CheckedChanged += new System.EventHandler(this.optConnection_CheckedChanged);
            // 
            // optRS232C
            // 
            this.optRS232C.Location = new System.Drawing.Point(12, 112);
            this.optRS232C.Name = "optRS232C";
            this.optRS232C.Size = new System.Drawing.Size(100, 20);
            this.optRS232C.TabIndex = 2;
            this.optRS232C.Text = "RS-232C";
            this.optRS232C.CheckedChanged += new System.EventHandler(this.optConnection_CheckedChanged);
            // 
            // grpLAN
            // 
            this.grpLAN.Controls.Add(this.lblHostName);
            this.grpLAN.Controls.Add(this.txtHostName);
            this.grpLAN.Controls.Add(this.lblPortNumber);
            this.grpLAN.Controls.Add(this.numPortNumber);
            this.grpLAN.Location = new System.Drawing.Point(30, 34);
            this.grpLAN.Name = "grpLAN";
            this.grpLAN.Size = new System.Drawing.Size(300, 72);
            this.grpLAN.TabIndex = 1;
            this.grpLAN.TabStop = false;
            // 
            // lblHostName
            // 
            this.lblHostName.Location = new System.Drawing.Point(10, 18);
            this.lblHostName.Name = "lblHostName";
            this.lblHostName.Size = new System.Drawing.Size(90, 18);
            this.lblHostName.Text = "IP address";
            // 
            // txtHostName
            // 
            this.txtHostName.Location = new System.Drawing.Point(105, 15);
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Size = new System.Drawing.Size(180, 20);
            this.txtHostName.TabIndex = 0;
            // 
            // lblPortNumber
            // 
            this.lblPortNumber.Location = new System.Drawing.Point(10, 45);
            this.lblPortNumber.Name = "lblPortNumber";
            this.lblPortNumber.Size = new System.Drawing.Size(90, 18);
            this.lblPortNumber.Text = "Port number";
            // 
            // numPortNumber
            // 
            this.numPortNumber.Location = new System.Drawing.Point(105, 42);
            this.numPortNumber.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numPortNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPortNumber.Name = "numPortNumber";
            this.numPortNumber.Size = new System.Drawing.Size(80, 20);
            this.numPortNumber.TabIndex = 1;
            this.numPortNumber.Value = new decimal(new int[] { 1100, 0, 0, 0 });
            // 
            // grpRS232C
            // 
            this.grpRS232C.Controls.Add(this.lblComPort);
            this.grpRS232C.Controls.Add(this.numComPort);
            this.grpRS232C.Controls.Add(this.lblBaudRate);
            this.grpRS232C.Controls.Add(this.cmbBaudRate);
            this.grpRS232C.Controls.Add(this.lblDataBits);
            this.grpRS232C.Controls.Add(this.cmbDataBits);
            this.grpRS232C.Controls.Add(this.lblParity);
            this.grpRS232C.Controls.Add(this.cmbParity);
            this.grpRS232C.Controls.Add(this.lblStopBits);
            this.grpRS232C.Controls.Add(this.cmbStopBits);
            this.grpRS232C.Location = new System.Drawing.Point(30, 134);
            this.grpRS232C.Name = "grpRS232C";
            this.grpRS232C.Size = new System.Drawing.Size(300, 153);
            this.grpRS232C.TabIndex = 3;
            this.grpRS232C.TabStop = false;
            // 
            // lblComPort
            // 
            this.lblComPort.Location = new System.Drawing.Point(10, 18);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new System.Drawing.Size(90, 18);
            this.lblComPort.Text = "COM port";
            // 
            // numComPort
            // 
            this.numComPort.Location = new System.Drawing.Point(105, 15);
            this.numComPort.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.numComPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numComPort.Name = "numComPort";
            this.numComPort.Size = new System.Drawing.Size(80, 20);
            this.numComPort.TabIndex = 0;
            this.numComPort.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.Location = new System.Drawing.Point(10, 45);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(90, 18);
            this.lblBaudRate.Text = "Baud rate";
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.Items.AddRange(new object[] { 4800, 9600, 19200, 38400 });
            this.cmbBaudRate.Location = new System.Drawing.Point(105, 42);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(100, 21);
            this.cmbBaudRate.TabIndex = 1;
            // 
            // lblDataBits
            // 
            this.lblDataBits.Location = new System.Drawing.Point(10, 72);
            this.lblDataBits.Name = "lblDataBits";
            this.lblDataBits.Size = new System.Drawing.Size(90, 18);
            this.lblDataBits.Text = "Data bits";
            // 
            // cmbDataBits
            // 
            this.cmbDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBits.Items.AddRange(new object[] { 8, 7 });
            this.cmbDataBits.Location = new System.Drawing.Point(105, 69);
            this.cmbDataBits.Name = "cmbDataBits";
            this.cmbDataBits.Size = new System.Drawing.Size(100, 21);
            this.cmbDataBits.TabIndex = 2;
            // 
            // lblParity
            // 
            this.lblParity.Location = new System.Drawing.Point(10, 99);
            this.lblParity.Name = "lblParity";
            this.lblParity.Size = new System.Drawing.Size(90, 18);
            this.lblParity.Text = "Parity";
            // 
            // cmbParity
            // 
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity.Items.AddRange(new object[] { System.IO.Ports.Parity.None, System.IO.Ports.Parity.Odd, System.IO.Ports.Parity.Even });
            this.cmbParity.Location = new System.Drawing.Point(105, 96);
            this.cmbParity.Name = "cmbParity";
            this.cmbParity.Size = new System.Drawing.Size(100, 21);
            this.cmbParity.TabIndex = 3;
            // 
            // lblStopBits
            // 
            this.lblStopBits.Location = new System.Drawing.Point(10, 126);
            this.lblStopBits.Name = "lblStopBits";
            this.lblStopBits.Size = new System.Drawing.Size(90, 18);
            this.lblStopBits.Text = "Stop bits";
            // 
            // cmbStopBits
            // 
            this.cmbStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopBits.Items.AddRange(new object[] { System.IO.Ports.StopBits.One, System.IO.Ports.StopBits.Two });
            this.cmbStopBits.Location = new System.Drawing.Point(105, 123);
            this.cmbStopBits.Name = "cmbStopBits";
            this.cmbStopBits.Size = new System.Drawing.Size(100, 21);
            this.cmbStopBits.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(154, 300);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 25);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Connect";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(245, 300);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ConnectionsSettingsForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 337);
            this.Controls.Add(this.optLAN);
            this.Controls.Add(this.grpLAN);
            this.Controls.Add(this.optRS232C);
            this.Controls.Add(this.grpRS232C);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionsSettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connection";
            this.grpLAN.ResumeLayout(false);
            this.grpLAN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPortNumber)).EndInit();
            this.grpRS232C.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numComPort)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RadioButton optLAN;
        private System.Windows.Forms.RadioButton optRS232C;
        private System.Windows.Forms.GroupBox grpLAN;
        private System.Windows.Forms.Label lblHostName;
        private System.Windows.Forms.TextBox txtHostName;
        private System.Windows.Forms.Label lblPortNumber;
        private System.Windows.Forms.NumericUpDown numPortNumber;
        private System.Windows.Forms.GroupBox grpRS232C;
        private System.Windows.Forms.Label lblComPort;
        private System.Windows.Forms.NumericUpDown numComPort;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Label lblDataBits;
        private System.Windows.Forms.ComboBox cmbDataBits;
        private System.Windows.Forms.Label lblParity;
        private System.Windows.Forms.ComboBox cmbParity;
        private System.Windows.Forms.Label lblStopBits;
        private System.Windows.Forms.ComboBox cmbStopBits;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
