/*
 * Lets the user view and edit the input start position and active size for the input channel
 * chosen by Number, across the units passed to Subscribe. Subscribe builds the controller, the
 * setting-query creator and the two validators, then reads from the unit and fills the controls;
 * UpdateDisplay repeats that read in Synchronize mode before refilling. Loading takes the values
 * through setting queries and writes them into the four spin boxes while their ValueChanged
 * handlers are detached. Each user edit then sends the horizontal and vertical pair back through
 * the controller. The spin boxes are enabled only when the channel passes the signal and board
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using BRIVIRIO.LANLARELSeries;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class FDX2SeriesInputTimingPanel : UserControl, IChannelSettingPanel, IGettableStatus, IUpdatableDisplay, IVideoWallConfiguratorObserverable
    {
        /// <summary>
        /// Channel number, starting at 1; every read, query and write in this panel uses it.
        /// </summary>
        int _Number { get; set; } = 1;

        public int Number { 
            get
            {
                return _Number;
            }

            // Setting it refreshes the panel at once, so Subscribe must already have created
            // Controller and the validators that UpdateDisplay and LoadControls use.
            set
            {
                _Number = value;
                UpdateDisplay();
            }
        }

        FDX2SeriesInputTimingController Controller { get; set; }
        IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }
        ProductModelSettingQueryCreator ProductModelSettingQueryCreator { get; set; }
        InputSignalValidater InputSignalValidater { get; set; }
        BoardValidater BoardValidater { get; set; }


        public FDX2SeriesInputTimingPanel()
        {
            InitializeComponent();
        }

        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs , VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            UnitIDs = unitIDs;
            Controller = new FDX2SeriesInputTimingController(unitIDs, videoWallConfiguratorObject);
            this.ProductModelSettingQueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
            this.InputSignalValidater = new InputSignalValidater(UnitIDs.ToList(), ProductModelSettingQueryCreator);
            this.BoardValidater = new BoardValidater(UnitIDs.ToList(), ProductModelSettingQueryCreator);
            // The read result is not checked here, so the controls are filled from whatever the
            // query creator already holds.
            GetStatus();
            LoadControls();
        }

        public bool GetStatus()
        {
            return Controller.GetInputTimingFromUnit(Number);
        }

        public void UpdateDisplay()
        {
            if(ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                bool success = GetStatus();
                // In Synchronize mode a failed read returns without touching the controls.
                if (success == false) return;
            }
            LoadControls();
        }

        public void LoadControls()
        {
            ChangeEnableControls();
            // Detaching first keeps the Value assignments below from raising ValueChanged and
            // sending the loaded values straight back to the unit.
            RemoveEventHandler();
            LoadInputPosition();
            LoadInputSize();
            SetEventHandler();
        }

        private void SetEventHandler()
        {
            // Removing before adding keeps each handler attached only once, including the ones
            // InitializeComponent attaches; removing a handler that isn't attached does nothing.
            RemoveEventHandler();
            NumHSize.ValueChanged += NumHSize_ValueChanged;
            numHPosition.ValueChanged += numHPosition_ValueChanged;
            NumVPosition.ValueChanged += NumVPosition_ValueChanged;
            NumVSize.ValueChanged += NumVSize_ValueChanged;
        }

        private void RemoveEventHandler()
        {
            NumHSize.ValueChanged -= NumHSize_ValueChanged;
            numHPosition.ValueChanged -= numHPosition_ValueChanged;
            NumVPosition.ValueChanged -= NumVPosition_ValueChanged;
            NumVSize.ValueChanged -= NumVSize_ValueChanged;
        }

        private void InputTimingPanel_Load(object sender, EventArgs e)
        {

        }

        #region "Event-handler NumUD"

        private void NumHSize_ValueChanged(object sender, EventArgs e)
        {
            // Both dimensions are sent together, so changing one resends the other's current
            // value; for example, editing H to 80 while V shows 20 sends (80, 20).
            Controller.SetInputSize(Number, (int)NumHSize.Value, (int)NumVSize.Value);
        }

        private void numHPosition_ValueChanged(object sender, EventArgs e)
        {
            Controller.SetInputPosition(Number, (int)numHPosition.Value, (int)NumVPosition.Value);
        }

        private void NumVPosition_ValueChanged(object sender, EventArgs e)
        {
            Controller.SetInputPosition(Number, (int)numHPosition.Value, (int)NumVPosition.Value);
        }

        private void NumVSize_ValueChanged(object sender, EventArgs e)
        {
            Controller.SetInputSize(Number, (int)NumHSize.Value, (int)NumVSize.Value);
        }
        #endregion

        #region "Methods LoadContorolis"

        private void LoadInputPosition()
        {
            if(!IsValid())
            {
                return;
            }
            object val = null;
            var query_Position = ProductModelSettingQueryCreator.GetQuery("INPUT_TIMING,START_POSITION");
            // If no value matches, the spin boxes keep whatever they showed before.
            if(query_Position.TryGetMatchValue(UnitIDs, Number, ref val))
            {
                VideoPosition position = (VideoPosition)val;
                // Assigning a value outside the range set in InitializeComponent throws:
                // horizontal runs from -100 up to the default maximum of 100, and vertical from
                // -30 to 30.
                numHPosition.Value = position.Horizontal;
                NumVPosition.Value = position.Vertical;
            }
        }

        private void LoadInputSize()
        {
            if (!IsValid())
            {
                return;
            }
            object val = null;
            var query_Size = ProductModelSettingQueryCreator.GetQuery("INPUT_TIMING,ACTIVE");
            if (query_Size.TryGetMatchValue(UnitIDs, Number, ref val))
            {
                VideoSize size = (VideoSize)val;
                NumHSize.Value = size.Horizontal;
                NumVSize.Value = size.Vertical;
            }
        }

        private void ChangeEnableControls()
        {
            bool result = false;
            // Outside Synchronize mode the unit's signal report is skipped and only IsValid
            // decides.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                result = Controller.HasInputSignal(Number);
            }
            else
            {
                result = true;
            }
            
            if(result)
            {
                result = IsValid();
            }
            if(result)
            {
                numHPosition.Enabled = true;
                NumVPosition.Enabled = true;
                NumHSize.Enabled = true;
                NumVSize.Enabled = true;
            }
            else
            {
                numHPosition.Enabled = false;
                NumVPosition.Enabled = false;
                NumHSize.Enabled = false;
                NumVSize.Enabled = false;
            }
        }

        private bool IsValid()
        {
            // Both the input signal check and the input slot board check must pass; the signal
            // check runs first.
            if(!InputSignalValidater.HasInputSignal(Number))
            {
                return false;
            }

            if(!BoardValidater.HasInputSlotBoard(Number))
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
