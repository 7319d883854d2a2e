/*
 * A user control that shows and edits the EDID settings of one input channel, chosen by Number,
 * across a set of multi-display units. Subscribe stores the unit IDs and builds the controller,
 * the setting query creator and the board validator, then fills the resolution list from the
 * product model's EDID value table and loads every combo. LoadControls reads each setting through
 * a query and turns it into a combo index, with handlers detached while it does so. Afterwards,
 * each combo change is written straight to the controller, while audio formats are written only by
 * the register button in Edit mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRIVIRIO;
using BRIVIRIO.LANLARELSeries;
using LANLAREL_Series_Multi.Properties;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class FDX2SeriesEDIDPanel : UserControl , IChannelSettingPanel , IGettableStatus , IUpdatableDisplay , IVideoWallConfiguratorObserverable
    {
        public FDX2SeriesEDIDPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Receives every write from the handlers; it is created in Subscribe, so handlers and
        /// GetStatus need Subscribe to have run.
        /// </summary>
        private FDX2SeriesEDIDController Controller
        { get; set; }

        private ProductModelUnitGroup ProductModelUnits
        { get; set; }

        private IEnumerable<MultiDisplayUnitID> UnitIDs
        { get; set; }

        /// <summary>
        /// Maps a resolution combo index (key) to the device EDID value (value); GetEDIDDataValue
        /// and GetEDIDDataIndex read it in opposite directions. It stays null until
        /// InitEDIDDataTable runs.
        /// </summary>
        private Dictionary<int, int> EDIDDataTable
        { get; set; } 

        /// <summary>
        /// Channel number passed to every query and controller call, starting at 1. The setter
        /// reloads all combos, which uses the validator and query creator that Subscribe creates,
        /// so the value is best set after Subscribe.
        /// </summary>
        public int Number
        { 
            get { return _Number; } 
            set{ _Number = value; UpdateDisplay(); } 
        } private int _Number { get; set; } = 1; 

        /// <summary>
        /// The order matters: the validator and query creator must exist before LoadControls checks
        /// boards and runs queries, and the table must be filled before the combo items are built
        /// and before LoadEDIDData looks up an index.
        /// </summary>
        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs , VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            UnitIDs = unitIDs;
            ProductModelUnits = videoWallConfiguratorObject.ProductModelUnits;
            Controller = new FDX2SeriesEDIDController(unitIDs , videoWallConfiguratorObject);
            ProductModelSettingQueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
            BoardValidater = new BoardValidater(unitIDs.ToList() , ProductModelSettingQueryCreator);

            InitEDIDDataTable();
            InitEDIDDataComboBox();
            LoadControls();
        }

        public bool GetStatus()
        {
            return Controller.GetStatus(Number);
        }

        public void UpdateDisplay()
        {
            LoadControls();
        }

        private void LoadControls()
        {
            // Handlers are detached first so that setting SelectedIndex during loading does not
            // fire them and send the loaded values back to the units.
            RemoveEventHandler();
            LoadEDIDData();
            LoadEDIDExternalChannel();
            LoadDeepColor();
            LoadFrameRate();
            LoadSpeaker();
            LoadAudioFormat();
            SetEventHandler();
        }

        private void SetEventHandler()
        {
            // Removing before adding means repeated calls never leave a handler attached twice,
            // which would send each change twice.
            RemoveEventHandler();
            cmbResolution.SelectedIndexChanged += cmbPC1_SelectedIndexChanged;
            cmbEDIDSelection.SelectedIndexChanged += cmbEDIDSelection_SelectedIndexChanged;
            cmbDeepColor.SelectedIndexChanged += cmbDeepColor1_SelectedIndexChanged;
            cmbFrameRate.SelectedIndexChanged += cmbFrameRate_SelectedIndexChanged;
            cmbSpeaker.SelectedIndexChanged += cmbSpeaker_SelectedIndexChanged;
        }

        private void RemoveEventHandler()
        {
            cmbResolution.SelectedIndexChanged -= cmbPC1_SelectedIndexChanged;
            cmbEDIDSelection.SelectedIndexChanged -= cmbEDIDSelection_SelectedIndexChanged;
            cmbDeepColor.SelectedIndexChanged -= cmbDeepColor1_SelectedIndexChanged;
            cmbFrameRate.SelectedIndexChanged -= cmbFrameRate_SelectedIndexChanged;
            cmbSpeaker.SelectedIndexChanged -= cmbSpeaker_SelectedIndexChanged;
        }

        private void LoadEDIDData()
        {
            if (!IsValidHDMIOrHDBaseTSettings())
            {
                return;
            }

            object value = null;
            // The combo changes only when the query yields a value; otherwise the previous
            // selection stays. The stored EDID value is turned back into a combo index by a
            // reverse table lookup.
            if (ProductModelSettingQueryCreator.GetQuery("EDID,RESOLUTION").TryGetMatchValue(UnitIDs , Number , ref value))
            {
                int edidData = (int)value;
                cmbResolution.SelectedIndex = GetEDIDDataIndex(edidData);
            }
        }

        private void LoadEDIDExternalChannel()
        {
            if (!IsValidHDMIOrHDBaseTSettings())
            {
                return;
            }

            object value = null;
            if (ProductModelSettingQueryCreator.GetQuery("EDID,CH._FOR_EXTERNAL_MODE").TryGetMatchValue(UnitIDs , Number , ref value))
            {
                int externalEdidChannel = (int)value;
                // Device channels count from 1 and combo indices from 0, so channel 3 selects
                // index 2; values below 1 clear the selection with -1. The change handler adds 1
                // back.
                cmbEDIDSelection.SelectedIndex = (1 <= externalEdidChannel ? externalEdidChannel - 1 : -1);
            }
        }

        private void LoadFrameRate()
        {
            if (!IsValidHDMIOrHDBaseTSettings())
            {
                return;
            }

            object value = null;
            if (ProductModelSettingQueryCreator.GetQuery("EDID,FRAME_RATE").TryGetMatchValue(UnitIDs , Number , ref value))
            {
                int frameRate = (int)value;
                // Frame rate, deep color and speaker values are used directly as combo indices,
                // and their handlers write the index back unchanged.
                cmbFrameRate.SelectedIndex = frameRate;
            }
        }

        private void LoadDeepColor()
        {
            if (!IsValidHDMIOrHDBaseTSettings())
            {
                return;
            }

            object value = null;
            if (ProductModelSettingQueryCreator.GetQuery("EDID,DEEP_COLOR").TryGetMatchValue(UnitIDs , Number , ref value))
            {
                int deepColor = (int)value;
                cmbDeepColor.SelectedIndex = deepColor;
            }
        }

        private void LoadSpeaker()
        {
            if (!IsValidHDMIOrHDBaseTSettings())
            {
                return;
            }

            object value = null;
            if (ProductModelSettingQueryCreator.GetQuery("EDID,SPEAKER").TryGetMatchValue(UnitIDs , Number , ref value))
            {
                int speakerAssignCode = (int)value;
                cmbSpeaker.SelectedIndex = speakerAssignCode;
            }
        }

        private void LoadAudioFormat()
        {
            if (!IsValidHDMIOrHDBaseTSettings())
            {
                return;
            }

            object value = null;
            if (ProductModelSettingQueryCreator.GetQuery("EDID,AUDIO_FORMAT").TryGetMatchValue(UnitIDs , Number , ref value))
            {
                AudioFormat audioFormat = (AudioFormat)value;

                // Linear PCM codes 2, 3, 4, 5, 6 and 8 map to indices 0 to 5, so code 8 selects
                // index 5; any other code falls back to index 2, the same as code 4.
                int linerPcm = 2;

                switch (audioFormat.LinearPCM)
                {
                    case 2:
                        linerPcm = 0;
                        break;
                    case 3:
                        linerPcm = 1;
                        break;
                    case 4:
                        linerPcm = 2;
                        break;
                    case 5:
                        linerPcm = 3;
                        break;
                    case 6:
                        linerPcm = 4;
                        break;
                    case 8:
                        linerPcm = 5;
                        break;
                }

                cmbFreq1.SelectedIndex = linerPcm;
                // The other six formats use their stored value directly as the index.
                cmbFreq2.SelectedIndex = audioFormat.DolbyDigital;

                cmbFreq3.SelectedIndex = audioFormat.AAC;

                cmbFreq4.SelectedIndex = audioFormat.DolbyDigitalPlus;

                cmbFreq5.SelectedIndex = audioFormat.DTS;
                cmbFreq6.SelectedIndex = audioFormat.DTSHD;
                cmbFreq7.SelectedIndex = audioFormat.DolbyTrueHD;
            }
        }

        #region EventHandler

        private void EDIDPanel_Load(object sender , EventArgs e)
        {
        }
        private void btnRegAudio1_Click(object sender , EventArgs e)
        {
            // Registration only happens in Edit mode; in any other mode the click returns
            // silently.
            if (ApplicationMode.CurrentMode != ApplicationModeType.Edit)
            {
                return;
            }

            if (MessageBox.Show(Resources.ConfirmWantToRegister, Resources.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) { return; }

            int linerPcm = 2;

            // This is the reverse of the load mapping: index 5 sends code 8. Any other index,
            // including -1 when nothing is selected, sends code 2.
            switch (cmbFreq1.SelectedIndex)
            {
                case 0:
                    linerPcm = 2;
                    break;
                case 1:
                    linerPcm = 3;
                    break;
                case 2:
                    linerPcm = 4;
                    break;
                case 3:
                    linerPcm = 5;
                    break;
                case 4:
                    linerPcm = 6;
                    break;
                case 5:
                    linerPcm = 8;
                    break;
            }

            // All seven format values are sent together in one call for the current channel.
            Controller.SetAudioFormat(Number , linerPcm
                                               , cmbFreq2.SelectedIndex
                                               , cmbFreq3.SelectedIndex
                                               , cmbFreq4.SelectedIndex
                                               , cmbFreq5.SelectedIndex
                                               , cmbFreq6.SelectedIndex
                                               , cmbFreq7.SelectedIndex);
            MessageBox.Show(Resources.Registerd, Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void cmbPC1_SelectedIndexChanged(object sender , EventArgs e)
        {
            // The selected index is turned into the device EDID value through the table before it
            // is written.
            Controller.SetEDIDData(Number, GetEDIDDataValue(cmbResolution.SelectedIndex));
        }

        private void cmbEDIDSelection_SelectedIndexChanged(object sender , EventArgs e)
        {
            // Adds 1 to turn the 0-based index back into the device's 1-based channel number.
            Controller.SetEDIDChannelForExternal(Number, cmbEDIDSelection.SelectedIndex + 1);
        }

        private void cmbDeepColor1_SelectedIndexChanged(object sender , EventArgs e)
        {
            Controller.SetDeepColor(Number , cmbDeepColor.SelectedIndex);
        }

        private void cmbFrameRate_SelectedIndexChanged(object sender , EventArgs e)
        {
            Controller.SetFrameRate(Number , cmbFrameRate.SelectedIndex);
        }

        private void cmbSpeaker_SelectedIndexChanged(object sender , EventArgs e)
        {
            Controller.SetSpeaker(Number , cmbSpeaker.SelectedIndex);
        }

        /// <summary>
        /// After confirmation, this runs an EDID copy for the channel. It reports a failure only
        /// when the result carries the FAILED_LOADING_EDID code for FDX_S16; any other result shows
        /// the copied message.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.ConfirmEDIDCopy, Resources.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            if ( Controller.ExecutionEDIDCopy(Number).HasErrorCode(ProductModel.FDX_S16 , BRIVIRIOCommandErrorCode.FAILED_LOADING_EDID))
            {
                MessageBox.Show(Resources.FailedReadingEDIDData, Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show(Resources.Copied, Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        private int GetEDIDDataValue(int index)
        {
            // Expects the index to exist as a key. With no match, LINQ First throws
            // InvalidOperationException, so callers must pass an index that is in the table.
            return EDIDDataTable.First(s => s.Key == index).Value;
        }

        private int GetEDIDDataIndex(int value)
        {
            // If several keys hold the same value, the first one in enumeration order is returned.
            return EDIDDataTable.First(s => s.Value == value).Key;
        }

        private void InitEDIDDataTable()
        {
            // Only the first unit ID decides the product model, so this table is used for every
            // unit in UnitIDs. UnitIDs must not be empty.
            var productID = UnitIDs.First().IDToProductIDInFDX2Series();
            var productModelUnit = ProductModelUnits[productID];
            EDIDDataTable = productModelUnit.ProductModel.GetEDIDDataValueTable();
        }

        private void InitEDIDDataComboBox()
        {
            // Without a table, the items set in the designer are left in place.
            if (EDIDDataTable == null) { return; }

            cmbResolution.Items.Clear();

            var productID = UnitIDs.First().IDToProductIDInFDX2Series();
            var productModelUnit = ProductModelUnits[productID];

            // Items are added in dictionary enumeration order, while the lookups treat the combo
            // index as the key. The two agree when the keys run 0, 1, 2 and so on in that order.
            foreach (var edidData in EDIDDataTable)
            {
                var standardSignalFormatName = EDIDDataFactory.ConvertToString(productModelUnit.ProductModel , edidData.Value);
                cmbResolution.Items.Add(standardSignalFormatName);
            }
        }

        private ProductModelSettingQueryCreator ProductModelSettingQueryCreator
        { get; set; }

        private BoardValidater BoardValidater
        { get; set; }

        /// <summary>
        /// Every Load method checks this first. When the channel has no HDMI or HDBaseT input
        /// board, all combos keep their current selection.
        /// </summary>
        private bool IsValidHDMIOrHDBaseTSettings()
        {
            if ( !BoardValidater.HasHDMIOrHDBaseTnputBoard(Number))
            {
                return false;
            }

            return true;
        }
    }
}
