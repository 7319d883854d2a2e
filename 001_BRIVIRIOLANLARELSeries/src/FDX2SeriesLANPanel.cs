/*
 * Shows and edits the LAN settings (IP address, subnet mask, control port and a two-choice option)
 * of the units passed to Subscribe. Subscribe builds a controller that writes settings and a query
 * creator that reads them, then fills the controls from the query results; UpdateDisplay repeats
 * that fill. Editing a field writes nothing. Values are sent only when the button is pressed and
 * the user confirms, and SetLANSettings sends the address, then the mask, then the port.
 * Controller and QueryCreator stay null until Subscribe runs, so it must come before GetStatus or
 * UpdateDisplay.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LANLAREL_Series_Multi.Properties;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesLANPanel : UserControl, IGettableStatus, IUpdatableDisplay, IVideoWallConfiguratorObserverable
    {
        /// <summary>
        /// LAN設定のコントローラ
        /// </summary>
        private FDX2SeriesLANController Controller { set; get; }

        /// <summary>
        /// System.ComponentModel.IContainer
        /// </summary>
        private IContainer components = null;
        internal GroupBox grpLAN;
        internal Label Label3;
        internal NumericUpDown numSub4;
        internal NumericUpDown numSub3;
        internal Label Label4;
        internal NumericUpDown numSub2;
        internal NumericUpDown numSub1;
        internal Label Label5;
        internal Label Label2;
        /// <summary>
        /// Holds the port number box and cmbHTTP, which are sent together in one SetControlPort
        /// call.
        /// </summary>
        internal GroupBox grpMRX804HD;
        internal NumericUpDown numPortNo;
        internal Label Label20;
        /// <summary>
        /// Drop-down list with two items; index 1 stands for EightConnection true and index 0 for
        /// false, both when loading and when sending.
        /// </summary>
        internal ComboBox cmbHTTP;
        internal Label Label22;
        internal NumericUpDown numIp4;
        internal NumericUpDown numIp3;
        internal Label Label1;
        internal Label Label12;
        internal NumericUpDown numIp2;
        internal NumericUpDown numIp1;
        internal Label Label11;
        internal Label Label13;
        /// <summary>
        /// The only control that starts a write; editing the number boxes alone sends nothing.
        /// </summary>
        private Button button1;

        /// <summary>
        /// ユニットのID
        /// </summary>
        private IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }

        /// <summary>
        /// Subscribe時に設定
        /// </summary>
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        /// <summary>
        /// Builds the controls only, which keep their designer values until Subscribe loads the
        /// unit's settings.
        /// </summary>
        public FDX2SeriesLANPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the unit IDs for later queries, then loads the controls at once, so the panel
        /// shows the unit's values as soon as it is subscribed.
        /// </summary>
        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            UnitIDs = unitIDs;
            Controller = new FDX2SeriesLANController(unitIDs, videoWallConfiguratorObject);
            QueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
            LoadControls();
        }

        /// <summary>
        /// 通信状態を取得
        /// </summary>
        public bool GetStatus()
        {
            // Delegates to the controller built in Subscribe.
            return Controller.GetStatus();
        }

        /// <summary>
        /// 表示を更新する
        /// </summary>
        public void UpdateDisplay()
        {
            LoadControls();
        }
        #region Commands

        /// <summary>
        /// コントロールへの反映、及びイベントの登録を行う
        /// </summary>
        private void LoadControls()
        {
            // Reads the address, then the mask, then the port; each step touches only its own
            // controls, so one failed query leaves the others loaded.
            RemoveEventHandler();
            LoadIPAddress();
            LoadSubnetMask();
            LoadControlPort();
            SetEventHandler();
        }

        /// <summary>
        /// イベントハンドラの登録
        /// </summary>
        private void SetEventHandler()
        {
            RemoveEventHandler();
        }

        /// <summary>
        /// イベントハンドラの削除
        /// </summary>
        private void RemoveEventHandler()
        {
        }
        #endregion

        #region Event
        private void LANPanel_Load(object sender, EventArgs e)
        {

        }
        private void button1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.WantToSet, Resources.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            // A false result shows no message, so a failed write ends silently for the user.
            var isDone = SetLANSettings();
            if (isDone)
            {
                MessageBox.Show(Resources.SettingIsDone, Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 入力されたLAN設定を本体へ送信する
        /// </summary>
        private bool SetLANSettings()
        {
            // Each write runs only if the one before it succeeded; if the subnet mask write fails,
            // the port is never sent, and the address already sent stays on the unit.
            if (!Controller.SetIPAddress((int)numIp1.Value, (int)numIp2.Value, (int)numIp3.Value, (int)numIp4.Value))
            {
                return false;
            }

            if (!Controller.SetSubnetMask((int)numSub1.Value, (int)numSub2.Value, (int)numSub3.Value, (int)numSub4.Value))
            {
                return false;
            }

            // SelectedIndex is passed as is: 1 when the second item is chosen, 0 for the first.
            if (!Controller.SetControlPort((int)numPortNo.Value, cmbHTTP.SelectedIndex))
            {
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// 通信状態から表示を更新する（IPアドレス）
        /// </summary>
        private void LoadIPAddress()
        {
            object response = null;
            // With no matching value, the boxes keep what they showed before, on first load the
            // designer values 192, 168, 1, 199.
            if (QueryCreator.GetQuery("LAN,IP_ADDRESS").TryGetMatchValue(UnitIDs, 1, ref response))
            {
                var ipAddress = (IPAddressValueObject)response;
                // The boxes accept 0 to 255; NumericUpDown throws ArgumentOutOfRangeException if a
                // value outside that range is assigned.
                numIp1.Value = Convert.ToInt16(ipAddress.DotAddress1);
                numIp2.Value = Convert.ToInt16(ipAddress.DotAddress2);
                numIp3.Value = Convert.ToInt16(ipAddress.DotAddress3);
                numIp4.Value = Convert.ToInt16(ipAddress.DotAddress4);
            }
        }

        /// <summary>
        /// 通信状態から表示を更新する（サブネットマスク）
        /// </summary>
        private void LoadSubnetMask()
        {
            object response = null;
            if (QueryCreator.GetQuery("LAN,SUBNET_MASK").TryGetMatchValue(UnitIDs, 1, ref response))
            {
                // Same pattern as the IP address: the mask fields share the 0 to 255 range and the
                // same designer start values.
                var subnetMask = (SubnetMaskValueObject)response;
                numSub1.Value = Convert.ToInt16(subnetMask.DotAddress1);
                numSub2.Value = Convert.ToInt16(subnetMask.DotAddress2);
                numSub3.Value = Convert.ToInt16(subnetMask.DotAddress3);
                numSub4.Value = Convert.ToInt16(subnetMask.DotAddress4);
            }
        }

        /// <summary>
        /// 通信状態から表示を更新する（ポート番号）
        /// </summary>
        private void LoadControlPort()
        {
            object response = null;
            if (QueryCreator.GetQuery("LAN,PORT_NUMBER").TryGetMatchValue(UnitIDs, 1, ref response))
            {
                var controlPort = (ControlPort)response;
                // The box allows only 1100 to 6999; a port read from the unit outside that range
                // makes the Value assignment throw.
                numPortNo.Value = (decimal)controlPort.PortNumber;
                // For example, EightConnection true selects index 1 and false selects index 0.
                cmbHTTP.SelectedIndex = controlPort.EightConnection ? 1 : 0;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when called from Dispose(), not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDX2SeriesLANPanel));
            this.grpLAN = new System.Windows.Forms.GroupBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.numSub4 = new System.Windows.Forms.NumericUpDown();
            this.numSub3 = new System.Windows.Forms.NumericUpDown();
            this.Label4 = new System.Windows.Forms.Label();
            this.numSub2 = new System.Windows.Forms.NumericUpDown();
            this.numSub1 = new System.Windows.Forms.NumericUpDown();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.grpMRX804HD = new System.Windows.Forms.GroupBox();
            this.numPortNo = new System.Windows.Forms.NumericUpDown();
            this.Label20 = new System.Windows.Forms.Label();
            this.cmbHTTP = new System.Windows.Forms.ComboBox();
            this.Label22 = new System.Windows.Forms.Label();
            this.numIp4 = new System.Windows.Forms.NumericUpDown();
            this.numIp3 = new System.Windows.Forms.NumericUpDown();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.numIp2 = new System.Windows.Forms.NumericUpDown();
            this.numIp1 = new System.Windows.Forms.NumericUpDown();
            this.Label11 = new System.Windows.Forms.Label();
            this.Label13 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.grpLAN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSub4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSub3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSub2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSub1)).BeginInit();
            this.grpMRX804HD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPortNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIp4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIp1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpLAN
            // 
            resources.ApplyResources(this.grpLAN, "grpLAN");
            this.grpLAN.Controls.Add(this.Label3);
            this.grpLAN.Controls.Add(this.numSub4);
            this.grpLAN.Controls.Add(this.numSub3);
            this.grpLAN.Controls.Add(this.Label4);
            this.grpLAN.Controls.Add(this.numSub2);
            this.grpLAN.Controls.Add(this.numSub1);
            this.grpLAN.Controls.Add(this.Label5);
            this.grpLAN.Controls.Add(this.Label2);
            this.grpLAN.Controls.Add(this.grpMRX804HD);
            this.grpLAN.Controls.Add(this.numIp4);
            this.grpLAN.Controls.Add(this.numIp3);
            this.grpLAN.Controls.Add(this.Label1);
            this.grpLAN.Controls.Add(this.Label12);
            this.grpLAN.Controls.Add(this.numIp2);
            this.grpLAN.Controls.Add(this.numIp1);
            this.grpLAN.Controls.Add(this.Label11);
            this.grpLAN.Controls.Add(this.Label13);
            this.grpLAN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpLAN.Name = "grpLAN";
            this.grpLAN.TabStop = false;
            // 
            // Label3
            // 
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";
            // 
            // numSub4
            // 
            resources.ApplyResources(this.numSub4, "numSub4");
            this.numSub4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numSub4.Name = "numSub4";
            this.numSub4.Value = new decimal(new int[] {
            199,
            0,
            0,
            0});
            // 
            // numSub3
            // 
            resources.ApplyResources(this.numSub3, "numSub3");
            this.numSub3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numSub3.Name = "numSub3";
            this.numSub3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Label4
            // 
            resources.ApplyResources(this.Label4, "Label4");
            this.Label4.Name = "Label4";
            // 
            // numSub2
            // 
            resources.ApplyResources(this.numSub2, "numSub2");
            this.numSub2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numSub2.Name = "numSub2";
            this.numSub2.Value = new decimal(new int[] {
            168,
            0,
            0,
            0});
            // 
            // numSub1
            // 
            resources.ApplyResources(this.numSub1, "numSub1");
            this.numSub1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numSub1.Name = "numSub1";
            this.numSub1.Value = new decimal(new int[] {
            192,
            0,
            0,
            0});
            // 
            // Label5
            // 
            resources.ApplyResources(this.Label5, "Label5");
            this.Label5.Name = "Label5";
            // 
            // Label2
            // 
            resources.ApplyResources(this.Label2, "Label2");
            this.Label2.Name = "Label2";
            // 
            // grpMRX804HD
            // 
            resources.ApplyResources(this.grpMRX804HD, "grpMRX804HD");
            this.grpMRX804HD.Controls.Add(this.numPortNo);
            this.grpMRX804HD.Controls.Add(this.Label20);
            this.grpMRX804HD.Controls.Add(this.cmbHTTP);
            this.grpMRX804HD.Controls.Add(this.Label22);
            this.grpMRX804HD.Name = "grpMRX804HD";
            this.grpMRX804HD.TabStop = false;
            // 
            // numPortNo
            // 
            resources.ApplyResources(this.numPortNo, "numPortNo");
            this.numPortNo.Maximum = new decimal(new int[] {
            6999,
            0,
            0,
            0});
            this.numPortNo.Minimum = new decimal(new int[] {
            1100,
            0,
            0,
            0});
            this.numPortNo.Name = "numPortNo";
            this.numPortNo.Value = new decimal(new int[] {
            1100,
            0,
            0,
            0});
            // 
            // Label20
            // 
            resources.ApplyResources(this.Label20, "Label20");
            this.Label20.Name = "Label20";
            // 
            // cmbHTTP
            // 
            resources.ApplyResources(this.cmbHTTP, "cmbHTTP");
            this.cmbHTTP.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("cmbHTTP.AutoCompleteCustomSource"),
            resources.GetString("cmbHTTP.AutoCompleteCustomSource1"),
            resources.GetString("cmbHTTP.AutoCompleteCustomSource2"),
            resources.GetString("cmbHTTP.AutoCompleteCustomSource3")});
            this.cmbHTTP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHTTP.FormattingEnabled = true;
            this.cmbHTTP.Items.AddRange(new object[] {
            resources.GetString("cmbHTTP.Items"),
            resources.GetString("cmbHTTP.Items1")});
            this.cmbHTTP.Name = "cmbHTTP";
            // 
            // Label22
            // 
            resources.ApplyResources(this.Label22, "Label22");
            this.Label22.Name = "Label22";
            // 
            // numIp4
            // 
            resources.ApplyResources(this.numIp4, "numIp4");
            this.numIp4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numIp4.Name = "numIp4";
            this.numIp4.Value = new decimal(new int[] {
            199,
            0,
            0,
            0});
            // 
            // numIp3
            // 
            resources.ApplyResources(this.numIp3, "numIp3");
            this.numIp3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numIp3.Name = "numIp3";
            this.numIp3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Label1
            // 
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.Name = "Label1";
            // 
            // Label12
            // 
            resources.ApplyResources(this.Label12, "Label12");
            this.Label12.Name = "Label12";
            // 
            // numIp2
            // 
            resources.ApplyResources(this.numIp2, "numIp2");
            this.numIp2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numIp2.Name = "numIp2";
            this.numIp2.Value = new decimal(new int[] {
            168,
            0,
            0,
            0});
            // 
            // numIp1
            // 
            resources.ApplyResources(this.numIp1, "numIp1");
            this.numIp1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numIp1.Name = "numIp1";
            this.numIp1.Value = new decimal(new int[] {
            192,
            0,
            0,
            0});
            // 
            // Label11
            // 
            resources.ApplyResources(this.Label11, "Label11");
            this.Label11.Name = "Label11";
            // 
            // Label13
            // 
            resources.ApplyResources(this.Label13, "Label13");
            this.Label13.Name = "Label13";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // LANPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.grpLAN);
            this.Name = "LANPanel";
            this.Load += new System.EventHandler(this.LANPanel_Load);
            this.grpLAN.ResumeLayout(false);
            this.grpLAN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSub4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSub3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSub2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSub1)).EndInit();
            this.grpMRX804HD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numPortNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIp1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
