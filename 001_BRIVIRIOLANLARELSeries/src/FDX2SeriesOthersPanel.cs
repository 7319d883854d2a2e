/*
 * Panel that shows and edits the operation lock of the selected display units and, in Synchronize
 * mode, their model and firmware version. Subscribe builds a controller and a settings query
 * creator from the shared configurator object. LoadControls then reads the stored lock flag, the
 * three lock targets and the version into the check boxes and labels. Check box changes go
 * straight to the controller, and loads run with those handlers detached so that filling in values
 * does not write them back.
 */
using System;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class FDX2SeriesOthersPanel : System.Windows.Forms.UserControl, IGettableStatus, IUpdatableDisplay, IVideoWallConfiguratorObserverable
    {
        #region プロパティ
        /// <summary>
        /// Created in Subscribe. GetStatus, the version load and both change handlers go through
        /// it, so Subscribe has to run before any of them.
        /// </summary>
        private FDX2SeriesOthersController Controller { get; set; } = null;
        private ProductModelUnitGroup ProductModelUnits { get; set; } = null;
        private System.Collections.Generic.IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; } = null;
        private ProductModelSettingQueryCreator ProductModelSettingQueryCreator { get; set; } = null;
        #endregion

        #region 構築・破棄
        public FDX2SeriesOthersPanel()
        {
            InitializeComponent();
        }
        #endregion

        #region パブリックメソッド
        public void Subscribe(System.Collections.Generic.IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            this.UnitIDs = unitIDs;
            this.ProductModelUnits = videoWallConfiguratorObject.ProductModelUnits;
            this.Controller = new FDX2SeriesOthersController(unitIDs, videoWallConfiguratorObject);
            this.ProductModelSettingQueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
            this.LoadControls();
        }

        public Boolean GetStatus()
        {
            return this.Controller.GetStatus();
        }

        public void UpdateDisplay()
        {
            //オペレーションモードならアクセスエラー時は更新しない
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize || this.GetStatus())
            {
                this.LoadControls();
            }
        }

        private void LoadControls()
        {
            // Detaching first keeps the Checked assignments below from reaching the controller. It
            // also drops the handler the designer wired for chkLock, so after a load each box has
            // one subscription.
            this.RemoveEventHandler();
            this.ChangeVisibleControl();
            this.LoadOperationLock();
            this.LoadOperationLockTaget();
            this.LoadVersionInformation();

            this.SetEventHandler();
        }

        private void SetEventHandler()
        {
            // Removing before adding means repeated calls leave a single subscription instead of
            // stacking them.
            this.RemoveEventHandler();

            //操作ロック設定
            this.chkLock.CheckedChanged += this.chkLock_CheckedChanged;

            this.chkCh.CheckedChanged += this.SetButtonLockTarget;
            this.chkMenu.CheckedChanged += this.SetButtonLockTarget;
            this.chkPresetLoad.CheckedChanged += this.SetButtonLockTarget;
        }

        private void RemoveEventHandler()
        {
            this.chkLock.CheckedChanged -= this.chkLock_CheckedChanged;

            this.chkCh.CheckedChanged -= this.SetButtonLockTarget;
            this.chkMenu.CheckedChanged -= this.SetButtonLockTarget;
            this.chkPresetLoad.CheckedChanged -= this.SetButtonLockTarget;
        }

        private void LoadOperationLock()
        {
            Object value = null;

            // Setting number 1 is queried; when no value is found the box keeps its current state.
            if (this.ProductModelSettingQueryCreator.GetQuery("SYSTEM_SETTINGS,BUTTON_LOCK").TryGetMatchValue(this.UnitIDs, 1, ref value))
            {
                Int32 key = (Int32)value;

                // Only the value 1 counts as locked; any other integer unchecks the box.
                this.chkLock.Checked = (key == 1);
            }
        }

        private void LoadOperationLockTaget()
        {
            Object value = null;

            if (this.ProductModelSettingQueryCreator.GetQuery("SYSTEM_SETTINGS,BUTTON_LOCK_TARGET").TryGetMatchValue(this.UnitIDs, 1, ref value))
            {
                OperationLockTarget target = (OperationLockTarget)value;

                // Elements 0, 1 and 2 of the target feed the channel, menu and preset-load boxes
                // in that order, each checked only when it equals 1.
                this.chkCh.Checked = (target[0] == 1);
                this.chkMenu.Checked = (target[1] == 1);
                this.chkPresetLoad.Checked = (target[2] == 1);
            }
        }

        private void LoadVersionInformation()
        {
            //オペレーションモードなら
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                VersionInformation versionInformation = null;

                //正常に取得できなかったら
                if (!this.Controller.GetVersionInformation(out versionInformation))
                {
                    // On a failed read the labels keep their previous text.
                    return;
                }

                this.lblMachineName2.Text = LANLAREL_Series_Multi.Properties.Resources.ProductName + " " + versionInformation.Model.ToID();
                this.lblFirmVer.Text = LANLAREL_Series_Multi.Properties.Resources.Version + " " + versionInformation.FirmwareVersion;
            }
        }
        #endregion

        private void OthersPanel_Load(object sender, EventArgs e)
        {

        }

        private void chkLock_CheckedChanged(object sender, EventArgs e)
        {
            this.Controller.SetButtonLock(this.chkLock.Checked);
        }

        private void SetButtonLockTarget(object sender, EventArgs e)
        {
            // Any one box change sends all three current states together, in the same order the
            // load reads them.
            this.Controller.SetButtonLockTarget(this.chkCh.Checked, this.chkMenu.Checked, this.chkPresetLoad.Checked);
        }

        /// <summary>
        /// 表示コントロールを変更する
        /// </summary>
        private void ChangeVisibleControl()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                // This only ever shows the group; outside Synchronize its visibility stays as set
                // by the resources.
                this.grpVersion.Visible = true;
            }
        }
    }
}
