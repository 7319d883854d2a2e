/*
 * Lets the user pick a preset memory slot from a drop-down and shows that slot's name and
 * contents, read through a controller. Subscribe must be called first: it builds the controller
 * and then selects the first entry, which raises the selection handler. The handler loads data
 * only in Synchronize mode.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class PresetMemorySettingPanel : UserControl
    {
        #region Properties

        private PresetMemorySettingController Controller { get; set; }

        #endregion

        #region Constructors

        public PresetMemorySettingPanel()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// MVCアーキテクチャにおけるControllerと各Viewの紐付けを行う。
        /// </summary>
        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            this.Controller = new PresetMemorySettingController(unitIDs, lanlarelSeriesObject);

            // This runs after the controller is assigned, so the handler it triggers when the
            // index changes finds a controller and loads slot 1.
            this.cmbPresetMemory.SelectedIndex = 0;
        }

        #endregion

        #region Private

        #region EventHandler

        /// <summary>
        /// フォームロード時イベント。
        /// </summary>
        private void PresetMemorySettingPanel_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// プリセットメモリー選択インデックス変更時イベント。
        /// </summary>
        private void cmbPresetMemory_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
            {
                return;
            }

            // Selections made before Subscribe has run are ignored.
            if (this.Controller == null)
            {
                return;
            }

            // The combo index is zero-based and the slot number passed is one-based, so index 0
            // reads slot 1 and index 15 reads slot 16.
            PresetMemoryData pData = this.Controller.GetPresetMemoryContents(this.cmbPresetMemory.SelectedIndex + 1);

            this.lblPresetMemoryName.Text = pData.Name;

            this.rtxtPresetMemoryInfo.Text = pData.ToString();
        }

        #endregion

        #endregion

        #endregion

    }
}
