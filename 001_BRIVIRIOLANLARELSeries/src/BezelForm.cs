/*
 * A modal dialog for editing one monitor's physical size, output resolution and bezel widths
 * inside a multi-display group. Subscribe copies the monitor's values into the controls and only
 * then attaches the update handlers, so loading does not write back to the model. After that, each
 * control change writes straight into the shared MultiDisplayMonitor or its collection. Each
 * accepted bezel edit makes BezelSettingController reposition the whole group. There is no OK
 * step: the edits take effect as they are made, and Cancel only closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    using Properties = LANLAREL_Series_Multi.Properties;

    public partial class BezelForm : Form
    {
        #region Win fomr code

        /// <summary>
        /// Subscribe has to run before the dialog is shown, because the Load handler reads Monitor
        /// to size the bezel controls.
        /// </summary>
        public static void ShowDialog(MultiDisplayGroup group, MultiDisplayMonitor monitor, VideoWallCreatorRectangleUpdater updater)
        {
            var form = new BezelForm();
            form.Subscribe(group, monitor, updater);
            form.ShowDialog();
        }

        private MultiDisplayGroup Group { get; set; }
        private MultiDisplayMonitor Monitor { get; set; }
        private MultiDisplayMonitorCollection Monitors { get; set; }
        private BezelSettingController Controller { get; set; }

        public BezelForm()
        {
            InitializeComponent();
        }

        #endregion Win fomr code

        public void Subscribe(MultiDisplayGroup group, MultiDisplayMonitor monitor, VideoWallCreatorRectangleUpdater updater)
        {
            this.Group = group;
            this.Monitors = group.Monitors;
            this.Monitor = monitor;
            this.Controller = new BezelSettingController(updater);

            // The combo box items must exist before LoadToControls picks a SelectedIndex from
            // them. The handlers are attached last, so that setting control values during the load
            // does not trigger the model updates; the designer-wired handlers still fire.
            InitResolutionComboBox();
            LoadToControls();
            SetEventHandler();
        }

        private void brnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BezelForm_Load(object sender, EventArgs e)
        {
            InitHorizontalBezelControl();
            InitVerticalBezelControl();
            ChangeUnitToLabel();
        }

        private void InitHorizontalBezelControl()
        {
            atxtHorizontal.SetName(Properties.Resources.HorizontalDirection, Properties.Resources.Left, Properties.Resources.Right);
            atxtHorizontal.SetAdvancedCheckBoxText(Properties.Resources.WantToAdvancedSettingHorizontal);
            atxtHorizontal.ChangeMaximumValue(BezelHelper.GetHorizontalBezelMax(Monitor));
            atxtHorizontal.ChangeUnit("mm");
        }

        private void InitVerticalBezelControl()
        {
            atxtVertical.SetName(Properties.Resources.VerticalDirection, Properties.Resources.Top, Properties.Resources.Bottom);
            atxtVertical.SetAdvancedCheckBoxText(Properties.Resources.WantToAdvancedSettingVertical);
            atxtVertical.ChangeMaximumValue(BezelHelper.GetVerticalBezelMax(Monitor));
            atxtVertical.ChangeUnit("mm");
        }

        #region Event

        private void SetEventHandler()
        {
            SetEventEventHanlderToBezelUsedControl();
            SetEventEventHanlderToDisplaySizeControl();
            SetEventEventHanlderToBezelTypeControl();
            SetEventEventHanlderToDisplayResolutionControl();
            SetEventEventHanlderToBezelControl();
        }

        /// <summary>
        /// Each SetEvent method adds handlers on top of the ones wired by the designer. Handlers
        /// run in the order they were added, which the later steps depend on.
        /// </summary>
        private void SetEventEventHanlderToBezelUsedControl()
        {
            chkUsedBezel.CheckedChanged += BezelUsedControlChanged;
        }

        private void SetEventEventHanlderToDisplaySizeControl()
        {
            // These are added before ChangeTextMaximumLabel, so Monitor.Width and Height are
            // already updated when the bezel maxima are recomputed from Monitor.
            numDisplayWidth.ValueChanged += DisplaySizeControlChanged;
            numDisplayHeight.ValueChanged += DisplaySizeControlChanged;

            numDisplayWidth.ValueChanged += ChangeTextMaximumLabel;
            numDisplayHeight.ValueChanged += ChangeTextMaximumLabel;
        }

        private void SetEventEventHanlderToBezelTypeControl()
        {
            optDot.CheckedChanged += BezelTypeControlChanged;
            optMiliMeter.CheckedChanged += BezelTypeControlChanged;

            optDot.CheckedChanged += ChangeTextMaximumLabel;
            optMiliMeter.CheckedChanged += ChangeTextMaximumLabel;
        }

        private void SetEventEventHanlderToDisplayResolutionControl()
        {
            // The resolution is stored on Monitor first, so the maxima computed next already see
            // it.
            cmbOutputResolution.SelectedIndexChanged += DisplayResolutionControlChanged;
            cmbOutputResolution.SelectedIndexChanged += ChangeTextMaximumLabel;
        }

        private void SetEventEventHanlderToBezelControl()
        {
            chkUsedBezel.CheckedChanged += BezelControlChanged;
            atxtHorizontal.ValueChanged += BezelControlChanged;
            atxtVertical.ValueChanged += BezelControlChanged;

            // A switch between the radio buttons raises CheckedChanged on both of them, so the
            // type, used-flag and bezel updates run twice. The IfNeed checks keep the second pass
            // from changing the collection again.
            optDot.CheckedChanged += BezelControlChanged;
            optMiliMeter.CheckedChanged += BezelControlChanged;
        }

        private void DisplaySizeControlChanged(object sender, EventArgs e)
        {
            UpdateDisplaySize();
        }

        private void DisplayResolutionControlChanged(object sender, EventArgs e)
        {
            UpdateDisplayResolution();
        }

        private void BezelUsedControlChanged(object sender, EventArgs e)
        {
            UpdateBezelUsed();
        }

        private void BezelTypeControlChanged(object sender, EventArgs e)
        {
            // The type and the used flag are applied across the collection first. UpdateBezel then
            // replaces this monitor's bezel and repositions the group.
            UpdateBezelType();
            UpdateBezelUsed();
            UpdateBezel();
        }

        private void BezelControlChanged(object sender, EventArgs e)
        {
            UpdateBezel();
        }

        private void UpdateDisplaySize()
        {
            Monitor.Width = GetMonitorWidth();
            Monitor.Height = GetMonitorHeight();
        }

        private void UpdateDisplayResolution()
        {
            Monitor.Resolution = GetResolutionType();
        }


        private void UpdateBezelUsed()
        {
            var isUsed = chkUsedBezel.Checked;
            IfNeedUpdateBezelUsed(isUsed);
        }

        private void UpdateBezelType()
        {
            var type = GetBezelType();
            IfNeedUpdateBezelType(type);
        }

        private void UpdateBezel()
        {
            // An invalid value leaves Monitor.Bezel as it was, and the controls keep showing the
            // rejected input.
            if (!ValidateBezel())
            {
                MessageBox.Show(string.Format(Properties.Resources.IllegalValue, this.groupBox1.Text), Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The bezel is built only from the two advanced values of each direction;
            // NormalSetting is not read here. IsUsed is set after the assignment because the Bezel
            // constructor takes no used flag.
            var bezel = GetBezel();
            Monitor.Bezel = bezel;
            Monitor.Bezel.IsUsed = this.chkUsedBezel.Checked;
            Controller.SetPositionAndSizeKeepSeeming(Group);
        }

        /// <summary>
        /// In dot mode the widths are checked against the selected output resolution. In millimetre
        /// mode they are checked against the physical size currently in the numeric controls.
        /// </summary>
        private bool ValidateBezel()
        {
            var bezel = GetBezel();

            if (optDot.Checked)
            {
                var resolutionType = GetResolutionType();
                return bezel.IsValidate(resolutionType);
            }
            else
            {
                var width = GetMonitorWidth();
                var height = GetMonitorHeight();
                return bezel.IsValidate(width, height);
            }
        }

        /// <summary>
        /// The decimal value is truncated to int. The designer limits the width to 20–192000 and
        /// the height to 20–54000.
        /// </summary>
        private int GetMonitorWidth()
        {
            var value = (int)numDisplayWidth.Value;
            return value;
        }

        private int GetMonitorHeight()
        {
            var value = (int)numDisplayHeight.Value;
            return value;
        }

        private Bezel GetBezel()
        {
            // AdvancedSetting1 holds the left or top edge and AdvancedSetting2 the right or bottom
            // edge, matching the order LoadHorizontalBezel and LoadVerticalBezel use.
            var horizontalBezelLeft = atxtHorizontal.AdvancedSetting1;
            var horizontalBezelRight = atxtHorizontal.AdvancedSetting2;

            var verticalBezelTop = atxtVertical.AdvancedSetting1;
            var verticalBezelBottom = atxtVertical.AdvancedSetting2;

            var type = GetBezelType();
            var bezel = new Bezel(verticalBezelTop, verticalBezelBottom, horizontalBezelLeft, horizontalBezelRight, type);

            return bezel;
        }

        private BezelType GetBezelType()
        {
            // Any state other than optDot checked, including neither button checked, counts as
            // millimetres.
            if (!optDot.Checked)
            {
                return BezelType.MiliMeter;
            }
            else
            {
                return BezelType.Dot;
            }
        }

        /// <summary>
        /// Matches the selected combo box text against the display text of each entry in the
        /// LANLAREL_01UHD list, whatever the product mode. It throws KeyNotFoundException when no
        /// entry matches.
        /// </summary>
        private ResolutionType GetResolutionType()
        {
            var source = ProductModelExtension.GetResolutionValuesExceptAuto(ProductModel.LANLAREL_01UHD, "1.00");

            foreach (var item in source)
            {
                if (cmbOutputResolution.SelectedItem.ToString() == item.Type.ToComboboxText())
                {
                    return item.Type;
                }
            }
            throw new KeyNotFoundException();
        }

        #endregion Event

        private void IfNeedUpdateBezelType(BezelType type)
        {
            // Bezel type and used flag are changed through the monitor collection rather than on
            // this monitor alone, and only when the value differs.
            if (Monitor.Bezel.Type != type)
            {
                Monitors.ChangeBezelType(type, null);
            }
        }

        private void IfNeedUpdateBezelUsed(bool isUsed)
        {
            if (Monitor.Bezel.IsUsed != isUsed)
            {
                Monitors.ChangeBezelUsed(isUsed);
            }
        }

        private void LoadToControls()
        {
            // NumericUpDown throws if Monitor.Width or Height lies outside the designer limits.
            numDisplayWidth.Value = Monitor.Width;
            numDisplayHeight.Value = Monitor.Height;

            // This runs with Monitor's own size, which the numeric controls now show as well.
            ChangeTextMaximumLabel();

            var bezel = Monitor.Bezel;
            chkUsedBezel.Checked = bezel.IsUsed;

            // Called directly because CheckedChanged does not fire when the stored flag equals the
            // checkbox's current state, and the controls would then keep the wrong enabled state.
            ChangeEnableToControls();

            // If the stored type is neither Dot nor MiliMeter, both buttons stay unchecked, and
            // GetBezelType then reports millimetres.
            optDot.Checked = Monitor.Bezel.Type == BezelType.Dot;
            optMiliMeter.Checked = Monitor.Bezel.Type == BezelType.MiliMeter;

            cmbOutputResolution.SelectedIndex = GetIndex();

            LoadHorizontalBezel(bezel);
            LoadVerticalBezel(bezel);
        }

        private void LoadHorizontalBezel(Bezel bezel)
        {
            // The simple setting shows only the left value; the advanced settings keep both edges.
            atxtHorizontal.NormalSetting = bezel.Left;
            atxtHorizontal.AdvancedSetting1 = bezel.Left;
            atxtHorizontal.AdvancedSetting2 = bezel.Right;
        }

        private void LoadVerticalBezel(Bezel bezel)
        {
            // As with the horizontal case, only the top value goes into the simple setting.
            atxtVertical.NormalSetting = bezel.Top;
            atxtVertical.AdvancedSetting1 = bezel.Top;
            atxtVertical.AdvancedSetting2 = bezel.Bottom;
        }

        private void chkUsedBezel_CheckedChanged(object sender, EventArgs e)
        {
            ChangeEnableToControls();
        }

        private void ChangeEnableToControls()
        {
            // The size fields sit outside groupBox1, so they are enabled and disabled together
            // with it by hand. A millimetre bezel needs them, and without a bezel they serve no
            // purpose.
            if (chkUsedBezel.Checked == true)
            {
                groupBox1.Enabled = true;
                numDisplayWidth.Enabled = true;
                numDisplayHeight.Enabled = true;
            }
            else
            {
                groupBox1.Enabled = false;
                numDisplayWidth.Enabled = false;
                numDisplayHeight.Enabled = false;
            }
        }

        private void ChangeTextMaximumLabel(object sender, EventArgs e)
        {
            ChangeTextMaximumLabel();
        }

        /// <summary>
        /// Both maxima are read from Monitor and not from the controls, so this gives current
        /// results only after the Monitor updates that run ahead of it.
        /// </summary>
        private void ChangeTextMaximumLabel()
        {
            atxtHorizontal.ChangeMaximumValue(BezelHelper.GetHorizontalBezelMax(Monitor));
            atxtVertical.ChangeMaximumValue(BezelHelper.GetVerticalBezelMax(Monitor));
        }

        #region OutputResolutionComboBoxSelector

        /// <summary>
        /// This must use the same source as GetIndex, since the selected position is an index into
        /// this list.
        /// </summary>
        private void InitResolutionComboBox()
        {
            cmbOutputResolution.Items.Clear();

            var source = GetResolutionValuesExceptAuto();

            foreach (var item in source)
            {
                this.cmbOutputResolution.Items.Add(item.Type.ToComboboxText());
            }
        }

        #endregion OutputResolutionComboBoxSelector

        /// <summary>
        /// Each button has a handler, since either can be the one whose CheckedChanged fires.
        /// </summary>
        private void optMiliMeter_CheckedChanged(object sender, EventArgs e)
        {
            ChangeEnabledOutputResolutionComboBox();
            ChangeUnitToLabel();
        }

        private void optDot_CheckedChanged(object sender, EventArgs e)
        {
            ChangeEnabledOutputResolutionComboBox();
            ChangeUnitToLabel();
        }

        private void ChangeEnabledOutputResolutionComboBox()
        {
            // A resolution only matters for dot bezels, so the combo box is enabled only in dot
            // mode.
            if (optDot.Checked == true)
            {
                cmbOutputResolution.Enabled = true;
            }
            else
            {
                cmbOutputResolution.Enabled = false;
            }
        }

        /// <summary>
        /// In dot mode the horizontal bezel is counted in dots and the vertical one in lines. Load
        /// calls this after the Init methods set millimetres, so a dot bezel gets the right units.
        /// </summary>
        private void ChangeUnitToLabel()
        {
            if (optDot.Checked == true)
            {
                atxtHorizontal.ChangeUnit("dot");
                atxtVertical.ChangeUnit("line");
            }
            else
            {
                atxtHorizontal.ChangeUnit("mm");
                atxtVertical.ChangeUnit("mm");
            }
        }

        /// <summary>
        /// The index is a position in the same list that InitResolutionComboBox filled, so the two
        /// lists must come from the same source. Auto is not in that list and maps to its first
        /// entry, index 0, as does a resolution the list lacks (an unlinked FDX2 monitor keeps the
        /// 1080p 60 of DisplayMonitor, which the FDX2 list has not).
        /// </summary>
        private int GetIndex()
        {
            if (Monitor.Resolution == ResolutionType.Auto)
            {
                return 0;
            }

            var source = GetResolutionValuesExceptAuto();

            var index = 0;

            foreach (var item in source)
            {
                if (Monitor.Resolution == item.Type)
                {
                    return index;
                }
                index++;
            }
            return 0;
        }

        private List<Resolution> GetResolutionValuesExceptAuto()
        {
            // Any product mode other than these two throws, which also stops the dialog from
            // opening.
            switch (Program.ProductMode)
            {
                case ProductMode.LANLARELSeries:
                    return ProductModelExtension.GetResolutionValuesExceptAuto(ProductModel.LANLAREL_01UHD, "1.00");
                case ProductMode.FDX2Series:
                    return ProductModelExtension.GetResolutionValuesExceptAuto(ProductModel.FDX_S16, "1.00");
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
