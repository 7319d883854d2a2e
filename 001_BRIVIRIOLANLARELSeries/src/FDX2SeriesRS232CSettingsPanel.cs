/*
 * Shows and edits a unit's RS-232C parameters (baud rate, data bits, parity, stop bits) with four
 * drop-down lists. Subscribe stores the unit IDs, builds a write controller and a query creator,
 * then loads the current parameters into the combos. Unlike a button-driven panel, changing any
 * combo sends at once: after loading, a SelectedIndexChanged handler on each combo sends all four
 * selected indices together. Handlers are detached while values are loaded, so filling the combos
 * from the unit does not send anything back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesRS232CSettingsPanel : UserControl, IGettableStatus, IUpdatableDisplay, IVideoWallConfiguratorObserverable
    {
        /// <summary>
        /// RS232C設定のコントローラ
        /// </summary>
        private FDX2SeriesRS232CSettingsController Controller { get; set; }

        /// <summary>
        /// System.ComponentModel.IContainer
        /// </summary>
        private IContainer components = null;
        internal Label lblBit2;
        internal Label lblParityCheck;
        internal Label lblBit1;
        internal Label lblDatabit;
        internal Label lblBps;
        internal ComboBox cmbStopBit;
        internal ComboBox cmbParity;
        internal ComboBox cmbDataBit;
        internal Label lblBaudrate;
        internal ComboBox cmbBps;
        internal Label lblStopBit;

        /// <summary>
        /// ユニットのID
        /// </summary>
        private IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }

        /// <summary>
        /// Subscribe時に設定される
        /// </summary>
        private ProductModelSettingQueryCreator ProductModelSettingQueryCreator { get; set; }

        /// <summary>
        /// Setting ForeColor also recolours the seven labels, which otherwise keep the
        /// ActiveCaptionText colour the designer gives them.
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                lblBaudrate.ForeColor = value;
                lblDatabit.ForeColor = value;
                lblParityCheck.ForeColor = value;
                lblStopBit.ForeColor = value;
                lblBps.ForeColor = value;
                lblBit1.ForeColor = value;
                lblBit2.ForeColor = value;
            }
        }
        #region Initialize

        public FDX2SeriesRS232CSettingsPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Controller and the query creator are null until this runs, so GetStatus and
        /// UpdateDisplay need Subscribe first.
        /// </summary>
        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            UnitIDs = unitIDs;
            Controller = new FDX2SeriesRS232CSettingsController(unitIDs, videoWallConfiguratorObject);
            ProductModelSettingQueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
            LoadControls();
        }
        #endregion

        #region Events
        private void RS232CSettingsPanel_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 通信状態を取得
        /// </summary>
        public bool GetStatus()
        {
            return Controller.GetStatus();
        }
        /// <summary>
        /// 表示を更新する
        /// </summary>
        public void UpdateDisplay()
        {
            LoadControls();
        }

        #endregion
        #region Command
        /// <summary>
        /// コントロールへの反映、及びイベントの登録を行う
        /// </summary>
        private void LoadControls()
        {
            // Detaching first matters: LoadPrameters assigns SelectedIndex, which would otherwise
            // raise SelectedIndexChanged and write the values just read straight back to the unit.
            RemoveEventHandler();
            LoadPrameters();
            SetEventHandler();
        }

        /// <summary>
        /// 通信状態から表示を更新する（パラメータ）
        /// </summary>
        private void LoadPrameters()
        {
            object response = null;
            // On a match, the combos are filled and enabled again; otherwise they are disabled and
            // keep their last selection.
            if (ProductModelSettingQueryCreator.GetQuery("COM_PORT,PARAMETERS").TryGetMatchValue(UnitIDs, 1, ref response))
            {
                var rs232cParameters = (RS232CParameter)response;
                // Each parameter is used directly as a list index, so it must fit the item counts:
                // 5 for baud rate, 2 for data bits, 3 for parity, 2 for stop bits; a larger value
                // makes the SelectedIndex assignment throw.
                cmbBps.SelectedIndex = rs232cParameters.Baudrate;
                cmbDataBit.SelectedIndex = rs232cParameters.DataBit;
                cmbParity.SelectedIndex = rs232cParameters.ParityCheck;
                cmbStopBit.SelectedIndex = rs232cParameters.StopBit;
                cmbBps.Enabled = true;
                cmbDataBit.Enabled = true;
                cmbParity.Enabled = true;
                cmbStopBit.Enabled = true;
            }
            else
            {
                // Disabled so that values never read from the unit cannot be sent; they are enabled
                // again once a later read succeeds.
                cmbBps.Enabled = false;
                cmbDataBit.Enabled = false;
                cmbParity.Enabled = false;
                cmbStopBit.Enabled = false;
            }
        }

        /// <summary>
        /// イベントハンドラの登録
        /// </summary>
        private void SetEventHandler()
        {
            // Removing before adding keeps each combo at one handler even if this runs on every
            // UpdateDisplay, since removing a handler that is not attached does nothing.
            RemoveEventHandler();
            cmbBps.SelectedIndexChanged += ParametersCombobox_SelectedIndexChanged;
            cmbDataBit.SelectedIndexChanged += ParametersCombobox_SelectedIndexChanged;
            cmbParity.SelectedIndexChanged += ParametersCombobox_SelectedIndexChanged;
            cmbStopBit.SelectedIndexChanged += ParametersCombobox_SelectedIndexChanged;
        }

        /// <summary>
        /// イベントハンドラの削除
        /// </summary>
        private void RemoveEventHandler()
        {
            cmbBps.SelectedIndexChanged -= ParametersCombobox_SelectedIndexChanged;
            cmbDataBit.SelectedIndexChanged -= ParametersCombobox_SelectedIndexChanged;
            cmbParity.SelectedIndexChanged -= ParametersCombobox_SelectedIndexChanged;
            cmbStopBit.SelectedIndexChanged -= ParametersCombobox_SelectedIndexChanged;
        }
        #endregion

        #region Events

        /// <summary>
        /// コンボボックスの値が変更された場合のイベント
        /// 本体へ送信する
        /// </summary>
        private void ParametersCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All four indices are sent on any single change; choosing a new parity, for example,
            // also resends the current baud rate, data bits and stop bits.
            Controller.SetRS232CSettings(cmbBps.SelectedIndex, cmbDataBit.SelectedIndex, cmbParity.SelectedIndex, cmbStopBit.SelectedIndex);
        }
        #endregion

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDX2SeriesRS232CSettingsPanel));
            this.lblBit2 = new System.Windows.Forms.Label();
            this.lblStopBit = new System.Windows.Forms.Label();
            this.lblParityCheck = new System.Windows.Forms.Label();
            this.lblBit1 = new System.Windows.Forms.Label();
            this.lblDatabit = new System.Windows.Forms.Label();
            this.lblBps = new System.Windows.Forms.Label();
            this.cmbStopBit = new System.Windows.Forms.ComboBox();
            this.cmbParity = new System.Windows.Forms.ComboBox();
            this.cmbDataBit = new System.Windows.Forms.ComboBox();
            this.lblBaudrate = new System.Windows.Forms.Label();
            this.cmbBps = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblBit2
            // 
            resources.ApplyResources(this.lblBit2, "lblBit2");
            this.lblBit2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblBit2.Name = "lblBit2";
            // 
            // lblStopBit
            // 
            resources.ApplyResources(this.lblStopBit, "lblStopBit");
            this.lblStopBit.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblStopBit.Name = "lblStopBit";
            // 
            // lblParityCheck
            // 
            resources.ApplyResources(this.lblParityCheck, "lblParityCheck");
            this.lblParityCheck.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblParityCheck.Name = "lblParityCheck";
            // 
            // lblBit1
            // 
            resources.ApplyResources(this.lblBit1, "lblBit1");
            this.lblBit1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblBit1.Name = "lblBit1";
            // 
            // lblDatabit
            // 
            resources.ApplyResources(this.lblDatabit, "lblDatabit");
            this.lblDatabit.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblDatabit.Name = "lblDatabit";
            // 
            // lblBps
            // 
            resources.ApplyResources(this.lblBps, "lblBps");
            this.lblBps.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblBps.Name = "lblBps";
            // 
            // cmbStopBit
            // 
            resources.ApplyResources(this.cmbStopBit, "cmbStopBit");
            this.cmbStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopBit.FormattingEnabled = true;
            this.cmbStopBit.Items.AddRange(new object[] {
            resources.GetString("cmbStopBit.Items"),
            resources.GetString("cmbStopBit.Items1")});
            this.cmbStopBit.Name = "cmbStopBit";
            // 
            // cmbParity
            // 
            resources.ApplyResources(this.cmbParity, "cmbParity");
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity.FormattingEnabled = true;
            this.cmbParity.Items.AddRange(new object[] {
            resources.GetString("cmbParity.Items"),
            resources.GetString("cmbParity.Items1"),
            resources.GetString("cmbParity.Items2")});
            this.cmbParity.Name = "cmbParity";
            // 
            // cmbDataBit
            // 
            resources.ApplyResources(this.cmbDataBit, "cmbDataBit");
            this.cmbDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBit.FormattingEnabled = true;
            this.cmbDataBit.Items.AddRange(new object[] {
            resources.GetString("cmbDataBit.Items"),
            resources.GetString("cmbDataBit.Items1")});
            this.cmbDataBit.Name = "cmbDataBit";
            // 
            // lblBaudrate
            // 
            resources.ApplyResources(this.lblBaudrate, "lblBaudrate");
            this.lblBaudrate.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblBaudrate.Name = "lblBaudrate";
            // 
            // cmbBps
            // 
            resources.ApplyResources(this.cmbBps, "cmbBps");
            this.cmbBps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBps.FormattingEnabled = true;
            this.cmbBps.Items.AddRange(new object[] {
            resources.GetString("cmbBps.Items"),
            resources.GetString("cmbBps.Items1"),
            resources.GetString("cmbBps.Items2"),
            resources.GetString("cmbBps.Items3"),
            resources.GetString("cmbBps.Items4")});
            this.cmbBps.Name = "cmbBps";
            // 
            // FDX2SeriesRS232CSettingsPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblBit2);
            this.Controls.Add(this.lblStopBit);
            this.Controls.Add(this.lblParityCheck);
            this.Controls.Add(this.lblBit1);
            this.Controls.Add(this.lblDatabit);
            this.Controls.Add(this.lblBps);
            this.Controls.Add(this.cmbStopBit);
            this.Controls.Add(this.cmbParity);
            this.Controls.Add(this.cmbDataBit);
            this.Controls.Add(this.lblBaudrate);
            this.Controls.Add(this.cmbBps);
            this.Name = "FDX2SeriesRS232CSettingsPanel";
            this.Load += new System.EventHandler(this.RS232CSettingsPanel_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
