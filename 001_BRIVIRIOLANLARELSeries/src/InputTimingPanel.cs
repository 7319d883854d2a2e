/*
 * A WinForms user control that shows and edits a group of display units' input picture settings:
 * position, size, aspect, RGB contrast, brightness, gamma, sharpness, hue and saturation.
 * Subscribe must run first; it stores the unit IDs and the product model cache, builds the
 * controller, reads the status from the units and fills the controls. Each Load method looks up
 * its value in the ProductModelUnits cache by a path built from the unit IDs, a menu ID and the
 * GetGV command. Event handlers are detached while the controls are filled, so filling them sends
 * nothing back. Afterwards each ValueChanged handler sends the new value through the controller,
 * and in Synchronize mode the controls are enabled only while the first unit reports an input
 * signal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class InputTimingPanel : UserControl
    {
        #region ## プロパティ ##
        /// <summary>
        /// Created in Subscribe. Every change handler, GetStatus and ChangeEnableControls call it,
        /// so they throw NullReferenceException if they run before Subscribe.
        /// </summary>
        private InputTimingController Controller { get; set; }

        /// <summary>
        /// Cache that every Load method reads with TryGetMatchValue; taken from the object passed
        /// to Subscribe.
        /// </summary>
        private ProductModelUnitGroup ProductModelUnits { get; set; }

        /// <summary>
        /// Supplies the product-ID prefix of every lookup path. In Synchronize mode it must hold at
        /// least one ID, because ChangeEnableControls calls First() on it.
        /// </summary>
        private IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }


        #endregion

        #region ## コンストラクタ ##

        public InputTimingPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region ## 操作 ##

        /// <summary>
        /// Fields are assigned before GetStatus and LoadControls because both read them. The bool
        /// from GetStatus is not checked here, so the controls are filled from the cache whether or
        /// not the read from the units succeeded.
        /// </summary>
        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            UnitIDs = unitIDs;
            ProductModelUnits = lanlarelSeriesObject.ProductModelUnits;
            Controller = new InputTimingController(unitIDs, lanlarelSeriesObject);
            GetStatus();
            LoadControls();
        }

        /// <summary>
        /// Returns the controller's result of reading the input timing from the units; callers use
        /// false to skip reloading.
        /// </summary>
        public bool GetStatus()
        {
            return Controller.GetInputTimingFromUnit();
        }

        /// <summary>
        /// In Synchronize mode the units are read again first, and a failed read leaves the
        /// controls as they are. In other modes the controls reload straight from the cache.
        /// </summary>
        public void UpdateDisplay()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                if (!GetStatus()) return;
            }
            LoadControls();
        }
        #endregion

        #region ## 値を読み込み ##

        /// <summary>
        /// Enable state is set first, and it can query the controller in Synchronize mode. Handlers
        /// are detached before the values are assigned because each assignment raises ValueChanged,
        /// which would otherwise send every loaded value back to the units.
        /// </summary>
        public void LoadControls()
        {
            ChangeEnableControls();

            RemoveEventHandler();
            LoadInputPosition();
            LoadInputSize();
            LoadInputAspect();
            LoadInputContrast();
            LoadInputBrightness();
            LoadInputGamma();
            LoadInputSharpness();
            LoadInputHue();
            LoadInputSaturation();
            SetEventHandler();
        }

        /// <summary>
        /// Removing first keeps each handler attached exactly once, including the copies the
        /// designer attached in InitializeComponent.
        /// </summary>
        private void SetEventHandler()
        {
            RemoveEventHandler();
            this.NumHSize.ValueChanged += new System.EventHandler(this.NumHSize_ValueChanged);
            this.numHPosition.ValueChanged += new System.EventHandler(this.numHPosition_ValueChanged);
            this.NumVPosition.ValueChanged += new System.EventHandler(this.NumVPosition_ValueChanged);
            this.NumVSize.ValueChanged += new System.EventHandler(this.NumVSize_ValueChanged);
            this.cmbAspect.SelectedIndexChanged += new System.EventHandler(this.cmbAspect_SelectedIndexChanged);
            this.NumR.ValueChanged += new System.EventHandler(this.NumR_ValueChanged);
            this.NumG.ValueChanged += new System.EventHandler(this.NumG_ValueChanged);
            this.NumB.ValueChanged += new System.EventHandler(this.NumB_ValueChanged);
            this.NumBrightness.ValueChanged += new System.EventHandler(this.NumBrightness_ValueChanged);
            this.NumGamma.ValueChanged += new System.EventHandler(this.NumGamma_ValueChanged);
            this.NumFilter.ValueChanged += new System.EventHandler(this.NumFilter_ValueChanged);
            this.NumHue.ValueChanged += new System.EventHandler(this.NumHue_ValueChanged);
            this.NumSaturation.ValueChanged += new System.EventHandler(this.NumSaturation_ValueChanged);
        }

        /// <summary>
        /// A new delegate with the same target and method compares equal to the attached one, so -=
        /// removes it. Removing one that is not attached does nothing.
        /// </summary>
        private void RemoveEventHandler()
        {
            this.NumHSize.ValueChanged -= new System.EventHandler(this.NumHSize_ValueChanged);
            this.numHPosition.ValueChanged -= new System.EventHandler(this.numHPosition_ValueChanged);
            this.NumVPosition.ValueChanged -= new System.EventHandler(this.NumVPosition_ValueChanged);
            this.NumVSize.ValueChanged -= new System.EventHandler(this.NumVSize_ValueChanged);
            this.cmbAspect.SelectedIndexChanged -= new System.EventHandler(this.cmbAspect_SelectedIndexChanged);
            this.NumR.ValueChanged -= new System.EventHandler(this.NumR_ValueChanged);
            this.NumG.ValueChanged -= new System.EventHandler(this.NumG_ValueChanged);
            this.NumB.ValueChanged -= new System.EventHandler(this.NumB_ValueChanged);
            this.NumBrightness.ValueChanged -= new System.EventHandler(this.NumBrightness_ValueChanged);
            this.NumGamma.ValueChanged -= new System.EventHandler(this.NumGamma_ValueChanged);
            this.NumFilter.ValueChanged -= new System.EventHandler(this.NumFilter_ValueChanged);
            this.NumHue.ValueChanged -= new System.EventHandler(this.NumHue_ValueChanged);
            this.NumSaturation.ValueChanged -= new System.EventHandler(this.NumSaturation_ValueChanged);
        }
        #endregion 

        #region Load
        private void InputTimingPanel_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region 入力 ＞ タイミング

        /// <summary>
        /// Size is always sent as a horizontal and vertical pair, so changing one box also resends
        /// the current value of the other; NumVSize_ValueChanged does the same.
        /// </summary>
        private void NumHSize_ValueChanged(object sender, EventArgs e)
        {
            Controller.SetInputSize((int)NumHSize.Value, (int)NumVSize.Value);
        }

        /// <summary>
        /// Position is sent as a pair like size, with the same call in NumVPosition_ValueChanged.
        /// </summary>
        private void numHPosition_ValueChanged(object sender, EventArgs e)
        {
            Controller.SetInputPosition((int)numHPosition.Value, (int)NumVPosition.Value);
        }

        private void NumVPosition_ValueChanged(object sender, EventArgs e)
        {
            Controller.SetInputPosition((int)numHPosition.Value, (int)NumVPosition.Value);
        }

        private void NumVSize_ValueChanged(object sender, EventArgs e)
        {
            Controller.SetInputSize((int)NumHSize.Value, (int)NumVSize.Value);
        }

        /// <summary>
        /// The item index is sent as the value. LoadInputAspect sets SelectedIndex from the stored
        /// int, so the item order in the resources must match the values the units use.
        /// </summary>
        private void cmbAspect_SelectedIndexChanged(object sender, EventArgs e)
        {
            Controller.SetInputAspect(cmbAspect.SelectedIndex);
        }

        /// <summary>
        /// R, G and B each resend all three channels through ChangeInputContrast.
        /// </summary>
        private void NumR_ValueChanged(object sender, EventArgs e)
        {
            ChangeInputContrast();
        }

        private void NumG_ValueChanged(object sender, EventArgs e)
        {
            ChangeInputContrast();
        }

        private void NumB_ValueChanged(object sender, EventArgs e)
        {
            ChangeInputContrast();
        }

        private void NumBrightness_ValueChanged(object sender, EventArgs e)
        {
            Controller.SetInputBrightness((int)NumBrightness.Value);
        }

        /// <summary>
        /// The box holds 0.1 to 3.0 in steps of 0.1. The value is sent as a double, not in the
        /// tenths form that LoadInputGamma reads.
        /// </summary>
        private void NumGamma_ValueChanged(object sender, EventArgs e)
        {
            Controller.SetInputGamma((double)NumGamma.Value);
        }

        /// <summary>
        /// The designer range is -5 to 15; the Minimum decimal has its sign flag set.
        /// </summary>
        private void NumFilter_ValueChanged(object sender, EventArgs e)
        {
            Controller.SetInputSharpness((int)NumFilter.Value);
        }

        private void NumHue_ValueChanged(object sender, EventArgs e)
        {
            Controller.SetInputHue((int)NumHue.Value);
        }

        private void NumSaturation_ValueChanged(object sender, EventArgs e)
        {
            Controller.SetInputSaturation((int)NumSaturation.Value);
        }

        /// <summary>
        /// Each channel box runs from 0 to 200, with 100 as the designer default.
        /// </summary>
        private void ChangeInputContrast()
        {
            Controller.SetInputContrast((int)NumR.Value, (int)NumG.Value, (int)NumB.Value);
        }

        /// <summary>
        /// The path is the units' product-ID part, a comma, then the path built from the menu ID,
        /// the item ID and GetGV. If no match is found, the boxes keep their previous values. A
        /// found value is cast to VideoPosition, and a component outside a box's range (-100 to 100
        /// horizontal, -30 to 30 vertical) makes the Value setter throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void LoadInputPosition()
        {
            object outvalue = null;
            string path = $"{UnitIDs.ToProductIDsPartInLANLARELSeries()}," + BRIVIRIOAsidePath.CreatePath(ProductModelMenu.InputTiming.ToID(), InputTimingMenu.InputPosition.ToID(), CommandType.GetGV.ToString());
            if (ProductModelUnits.TryGetMatchValue(path, out outvalue))
            {
                var pos = (VideoPosition)outvalue;
                numHPosition.Value = pos.Horizontal;
                NumVPosition.Value = pos.Vertical;
            }
        }

        /// <summary>
        /// The same lookup pattern, cast to VideoSize. Horizontal must be within -100 to 100 and
        /// vertical within -30 to 30.
        /// </summary>
        private void LoadInputSize()
        {
            object outvalue = null;
            string path = $"{UnitIDs.ToProductIDsPartInLANLARELSeries()}," + BRIVIRIOAsidePath.CreatePath(ProductModelMenu.InputTiming.ToID(), InputTimingMenu.InputSize.ToID(), CommandType.GetGV.ToString());
            if (ProductModelUnits.TryGetMatchValue(path, out outvalue))
            {
                var size = (VideoSize)outvalue;
                NumHSize.Value = size.Horizontal;
                NumVSize.Value = size.Vertical;
            }
        }

        /// <summary>
        /// The stored int becomes SelectedIndex, so it must be -1 or an index of one of the eight
        /// items, or the setter throws.
        /// </summary>
        private void LoadInputAspect()
        {
            object outvalue = null;
            string path = $"{UnitIDs.ToProductIDsPartInLANLARELSeries()}," + BRIVIRIOAsidePath.CreatePath(ProductModelMenu.InputTiming.ToID(), InputTimingMenu.InputAspect.ToID(), CommandType.GetGV.ToString());
            if (ProductModelUnits.TryGetMatchValue(path, out outvalue))
            {
                var index = (int)outvalue;
                cmbAspect.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Each RGBColor channel must lie within 0 to 200 to be accepted by its box.
        /// </summary>
        private void LoadInputContrast()
        {
            object outvalue = null;
            string path = $"{UnitIDs.ToProductIDsPartInLANLARELSeries()}," + BRIVIRIOAsidePath.CreatePath(ProductModelMenu.InputTiming.ToID(), InputTimingMenu.InputContrast.ToID(), CommandType.GetGV.ToString());
            if (ProductModelUnits.TryGetMatchValue(path, out outvalue))
            {
                var levelset = (RGBColor)outvalue;
                NumR.Value = levelset.Red;
                NumG.Value = levelset.Green;
                NumB.Value = levelset.Blue;
            }
        }

        /// <summary>
        /// The stored value must be within 80 to 120.
        /// </summary>
        private void LoadInputBrightness()
        {
            object outvalue = null;
            string path = $"{UnitIDs.ToProductIDsPartInLANLARELSeries()}," + BRIVIRIOAsidePath.CreatePath(ProductModelMenu.InputTiming.ToID(), InputTimingMenu.InputBrightness.ToID(), CommandType.GetGV.ToString());
            if (ProductModelUnits.TryGetMatchValue(path, out outvalue))
            {
                var brightness = (int)outvalue;
                NumBrightness.Value = brightness;
            }
        }

        /// <summary>
        /// Gamma is stored in tenths. Casting to decimal before dividing keeps the fraction, so 22
        /// becomes 2.2; integer division would give 2. Stored values 1 to 30 map to the box range
        /// 0.1 to 3.0.
        /// </summary>
        private void LoadInputGamma()
        {
            object outvalue = null;
            string path = $"{UnitIDs.ToProductIDsPartInLANLARELSeries()}," + BRIVIRIOAsidePath.CreatePath(ProductModelMenu.InputTiming.ToID(), InputTimingMenu.InputGamma.ToID(), CommandType.GetGV.ToString());
            if (ProductModelUnits.TryGetMatchValue(path, out outvalue))
            {
                var gamma = (int)outvalue;
                NumGamma.Value = (decimal)gamma / 10;
            }
        }

        /// <summary>
        /// Sharpness must lie within the box range of -5 to 15.
        /// </summary>
        private void LoadInputSharpness()
        {
            object outvalue = null;
            string path = $"{UnitIDs.ToProductIDsPartInLANLARELSeries()}," + BRIVIRIOAsidePath.CreatePath(ProductModelMenu.InputTiming.ToID(), InputTimingMenu.InputSharpness.ToID(), CommandType.GetGV.ToString());
            if (ProductModelUnits.TryGetMatchValue(path, out outvalue))
            {
                var sharpness = (int)outvalue;
                NumFilter.Value = sharpness;
            }
        }

        /// <summary>
        /// Hue must lie within 0 to 359.
        /// </summary>
        private void LoadInputHue()
        {
            object outvalue = null;
            string path = $"{UnitIDs.ToProductIDsPartInLANLARELSeries()}," + BRIVIRIOAsidePath.CreatePath(ProductModelMenu.InputTiming.ToID(), InputTimingMenu.InputHue.ToID(), CommandType.GetGV.ToString());
            if (ProductModelUnits.TryGetMatchValue(path, out outvalue))
            {
                var value = (int)outvalue;
                NumHue.Value = value;
            }
        }

        /// <summary>
        /// Saturation must lie within 0 to 200.
        /// </summary>
        private void LoadInputSaturation()
        {
            object outvalue = null;
            string path = $"{UnitIDs.ToProductIDsPartInLANLARELSeries()}," + BRIVIRIOAsidePath.CreatePath(ProductModelMenu.InputTiming.ToID(), InputTimingMenu.InputSaturation.ToID(), CommandType.GetGV.ToString());
            if (ProductModelUnits.TryGetMatchValue(path, out outvalue))
            {
                var value = (int)outvalue;
                NumSaturation.Value = value;
            }
        }
        #endregion

        /// <summary>
        /// Outside Synchronize mode the controls are always enabled. In Synchronize mode only the
        /// first unit ID is asked about its input signal.
        /// </summary>
        private void ChangeEnableControls()
        {
            var hasInputSiginal =
                ApplicationMode.CurrentMode == ApplicationModeType.Synchronize ?
                Controller.HasInputSignal(UnitIDs.First().ID)
                : true;

            // With no signal, all thirteen editable controls are disabled and the method returns
            // early; the labels stay as they are.
            if (hasInputSiginal == false)
            {
                numHPosition.Enabled = false;
                NumVPosition.Enabled = false;
                NumHSize.Enabled = false;
                NumVSize.Enabled = false;
                cmbAspect.Enabled = false;

                NumR.Enabled = false;
                NumG.Enabled = false;
                NumB.Enabled = false;

                NumBrightness.Enabled = false;
                NumGamma.Enabled = false;
                NumFilter.Enabled = false;
                NumHue.Enabled = false;
                NumSaturation.Enabled = false;

                return;
            }

            // A signal is present, or the mode is not Synchronize, so the same thirteen controls
            // are enabled again, undoing any earlier disable.
            numHPosition.Enabled = true;
            NumVPosition.Enabled = true;
            NumHSize.Enabled = true;
            NumVSize.Enabled = true;
            cmbAspect.Enabled = true;

            NumR.Enabled = true;
            NumG.Enabled = true;
            NumB.Enabled = true;

            NumBrightness.Enabled = true;
            NumGamma.Enabled = true;
            NumFilter.Enabled = true;
            NumHue.Enabled = true;
            NumSaturation.Enabled = true;
        }
    }
}
