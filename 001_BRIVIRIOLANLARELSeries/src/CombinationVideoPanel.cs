/*
 * A WinForms user control for editing the multi-window layout of the output channel chosen in
 * cmbOut. Subscribe must run once after construction: it stores the device object, builds the
 * helper objects, hands them to the four window picture boxes and the child panels, fills the
 * output list, queries each detected output, and wires the events. UpdateDisplay pushes the chosen
 * output number into every child control and redraws them. Each change handler redraws the view
 * and, only while linking is on in the device object, passes the change to
 * VideoWallMultiViewLinker so that other outputs follow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRIVIRIO.MultiView;
using BRIVIRIO.MultiView.Controls;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class CombinationVideoPanel : UserControl
    {
        /// <summary>
        /// Output channel currently chosen in cmbOut, falling back to 1 whenever the selected value
        /// is not an int, including when the list is empty.
        /// </summary>
        public int OutputNumber
        {
            get
            {
                // The type test also covers a selected value that is a whole list item rather than
                // its Key.
                if (cmbOut.SelectedValue == null || cmbOut.SelectedValue is int == false)
                {   
                    // １分割のときはValueがnullとなり、cmbOutのValueが取得できずエラーとなるための対策
                    return 1;
                }
                else
                {
                    return (int)cmbOut.SelectedValue;
                }
            }
        }

        /// <summary>
        /// Reads the link flag live from the device object, so it is false until Subscribe has
        /// stored that object.
        /// </summary>
        public bool IsApplySettingsToOtherOutput
        {
            get { return FDX2SeriesObject == null ? false : FDX2SeriesObject.IsLinkMultiWindow; }
        }

        /// <summary>
        /// Set in Subscribe; the helpers and handlers below assume it is non-null.
        /// </summary>
        private FDX2SeriesObject FDX2SeriesObject { get; set; }
        private CombinationVideoGrid CombinationVideoGrid { get; set; }
        private WindowSettingUpdater WindowSettingUpdater { get; set; }
        private WindowSettingQuery WindowSettingQuery { get; set; }
        private WindowPictureBoxGroup WindowPictureBoxes { get; set; }
        private BoardValidater BoardValidater { get; set; }

        private WindowPriorityUpdater WindowPriorityUpdater { get; set; }

        private VideoWallMultiViewLinker VideoWallMultiViewLinker { get; set; }

        /// <summary>
        /// Used by LoadAllParameters to request each output's current window status from the unit.
        /// </summary>
        private FDX2SeriesLoadWindowPatternClient MultiWindowClient { get; set; }

        public CombinationVideoPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wires the whole control to one device object; the order of the steps matters because
        /// later steps use objects built by earlier ones.
        /// </summary>
        public void Subscribe(FDX2SeriesObject fdx2SeriesObject)
        {
            this.FDX2SeriesObject = fdx2SeriesObject;
            // Set before SetEventHandler runs, so this assignment does not fire
            // ApplySettingsToOtherOutput.
            chkLinkVideoWall.Checked = fdx2SeriesObject.IsLinkMultiWindow;
            CombinationVideoGrid = fdx2SeriesObject.CombinationVideoGrid;
            var validateQueryCreator = new ProductModelSettingQueryCreator(fdx2SeriesObject);

            WindowPriorityUpdater = new WindowPriorityUpdater(fdx2SeriesObject, this);
            WindowSettingUpdater = new WindowSettingUpdater(fdx2SeriesObject, this);
            WindowSettingQuery = new WindowSettingQuery(fdx2SeriesObject, this);
            VideoWallMultiViewLinker = new VideoWallMultiViewLinker(fdx2SeriesObject, this);

            // The grid's default attach setting is applied before the boxes join the group.
            windowPictureBox1.IsAttachToBorder = CombinationVideoGrid.IsAttachDefault;
            windowPictureBox2.IsAttachToBorder = CombinationVideoGrid.IsAttachDefault;
            windowPictureBox3.IsAttachToBorder = CombinationVideoGrid.IsAttachDefault;
            windowPictureBox4.IsAttachToBorder = CombinationVideoGrid.IsAttachDefault;

            WindowPictureBoxRuleSet ruleSet = new WindowPictureBoxRuleSet(fdx2SeriesObject, this);
            // The group receives the updater, query and rule set built above, so those must exist
            // before this line.
            WindowPictureBoxes = new WindowPictureBoxGroup(WindowSettingUpdater, WindowSettingQuery, combinationVideoFrontPanel21, CombinationVideoGrid, ruleSet);
            WindowPictureBoxes.Add(windowPictureBox1);
            WindowPictureBoxes.Add(windowPictureBox2);
            WindowPictureBoxes.Add(windowPictureBox3);
            WindowPictureBoxes.Add(windowPictureBox4);

            combinationVideoFrontPanel21.Subscribe(CombinationVideoGrid, WindowSettingQuery);
            windowSettingAllPanel1.Subscribe(fdx2SeriesObject, WindowPriorityUpdater, WindowSettingQuery);
            windowImageSettingPanel1.Subscribe(fdx2SeriesObject, WindowPriorityUpdater, WindowSettingQuery);
            conbinationVideoBackgroundColorPanel1.Subscribe(fdx2SeriesObject);
            audioOutSelectPanel1.Subscribe(fdx2SeriesObject);
            saveWindowPatternPanel1.Subscribe(fdx2SeriesObject);
            loadWindowPattenPanel1.Subscribe(fdx2SeriesObject);
            windowPictureBoxContextMenuStrip1.Subscribe(WindowPictureBoxes, fdx2SeriesObject, WindowPriorityUpdater, this);


            // BoardValidater must be built before InitOutputCombobox and LoadAllParameters, which
            // both filter outputs through it.
            BoardValidater = new BoardValidater(FDX2SeriesObject.UnitIDs.ToList(), validateQueryCreator);
            MultiWindowClient = new FDX2SeriesLoadWindowPatternClient(fdx2SeriesObject, fdx2SeriesObject.ProductID);

            InitOutputCombobox();
            // Subscribe does not call UpdateDisplay itself, so window indexes and child output
            // numbers keep their designer values until it runs.
            LoadAllParameters();
            SetEventHandler();
        }

        /// <summary>
        /// Refreshes every child for the current OutputNumber; SetWindowIndex goes first so the
        /// children redraw against the new output.
        /// </summary>
        public void UpdateDisplay()
        {
            SetWindowIndex();
            combinationVideoFrontPanel21.UpdateDiplay();
            WindowPictureBoxes.UpdateDisplayWindowALL();
            windowSettingAllPanel1.UpdateDisplay();
            windowImageSettingPanel1.UpdateDisplay();
            conbinationVideoBackgroundColorPanel1.UpdateDisplay();
            audioOutSelectPanel1.UpdateDisplay();
            ResizeControls();
        }

        private void CombinationVideoPanel_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the background panel exactly the size of the front panel drawn over it.
        /// </summary>
        private void ResizeControls()
        {
            combinationVideoBackgroundPanel1.Width = combinationVideoFrontPanel21.Width;
            combinationVideoBackgroundPanel1.Height = combinationVideoFrontPanel21.Height;
        }

        /// <summary>
        /// マルチウィンドウ情報を取得する
        /// </summary>
        private void LoadAllParameters()
        {
            // For example, if Output() is 4 and only outputs 1 and 3 pass both board checks, the
            // unit is queried for outputs 1 and 3 only.
            var productModel = FDX2SeriesObject.Version.Model;
            var outs = new List<int>();

            // 出力Chで検出したコンバイナーボードに対してのみQuery系コマンドを投げて情報を取得する。
            outs.AddRange(Enumerable.Range(1, productModel.Output())
                                    .Where(s => BoardValidater.HasMultiWindowSlotBoard(s))
                                    .Where(s => BoardValidater.HasOutputChannel(s))
                                    .ToList());

            foreach (var output in outs)
            {
                MultiWindowClient.GetStatusFromUnit(output);
            }
        }

        /// <summary>
        /// Rebuilds the output list from the same filter as LoadAllParameters, with handlers
        /// detached so that filling it does not trigger TargetOutputChannelChanged.
        /// </summary>
        private void InitOutputCombobox()
        {
            RemoveEventHandler();

            var productModel = FDX2SeriesObject.Version.Model;

            var dataSource = new List<KeyValuePair<int, string>>();
            // Each output becomes a pair whose Key is the number and whose Value is its text, e.g.
            // outputs 1 and 3 give (1,"1") and (3,"3").
            dataSource.AddRange(Enumerable.Range(1, productModel.Output())
                                          .Where(s => BoardValidater.HasMultiWindowSlotBoard(s))
                                          .Where(s => BoardValidater.HasOutputChannel(s))
                                          .Select(t => new KeyValuePair<int, string>(t, t.ToString()))
                                          .ToList());

            cmbOut.DataSource = dataSource;
            // Key becomes SelectedValue, which the OutputNumber property reads as an int.
            cmbOut.ValueMember = "Key";
            cmbOut.DisplayMember = "Value";

            SetEventHandler();
        }

        /// <summary>
        /// The four boxes get consecutive indexes starting at OutputNumber - 1; for output 1 that
        /// is 0, 1, 2, 3, and for output 3 it is 2, 3, 4, 5.
        /// </summary>
        private void SetWindowIndex()
        {
            windowPictureBox1.WindowIndex = OutputNumber - 1;
            windowPictureBox2.WindowIndex = OutputNumber;
            windowPictureBox3.WindowIndex = OutputNumber + 1;
            windowPictureBox4.WindowIndex = OutputNumber + 2;

            combinationVideoFrontPanel21.OutputNumber = OutputNumber;
            windowSettingAllPanel1.OutputNumber = OutputNumber;
            windowImageSettingPanel1.Output = OutputNumber;
            conbinationVideoBackgroundColorPanel1.OutputNumber = OutputNumber;
            saveWindowPatternPanel1.OutputNumber = OutputNumber;
            loadWindowPattenPanel1.OutputNumber = OutputNumber;
            audioOutSelectPanel1.Output = OutputNumber;
        }

        /// <summary>
        /// Removing first makes repeated calls harmless; Subscribe reaches this method twice, once
        /// through InitOutputCombobox and once directly, and each handler still ends up attached
        /// once.
        /// </summary>
        private void SetEventHandler()
        {
            RemoveEventHandler();
            windowPictureBox1.WindowChanged += WindowsChanged;
            windowPictureBox2.WindowChanged += WindowsChanged;
            windowPictureBox3.WindowChanged += WindowsChanged;
            windowPictureBox4.WindowChanged += WindowsChanged;
            windowSettingAllPanel1.ValueChanged += WindowSettingChanged;
            windowImageSettingPanel1.ValueChanged += WindowImageSettingChanged;
            conbinationVideoBackgroundColorPanel1.BackgroundColorChanged += BackgroundColorChanged;
            WindowPriorityUpdater.WindowPriorityChanged += WindowPriorityChanged;
            CombinationVideoGrid.GridChanged += DesignerSettingsChanged;
            CombinationVideoGrid.GridColorChanged += DesignerSettingsChanged;
            CombinationVideoGrid.AttachWidthChanged += DesignerSettingsChanged;
            cmbOut.SelectedIndexChanged += TargetOutputChannelChanged;
            loadWindowPattenPanel1.WindowPatternLoaded += WindowPatternLoaded;
            chkLinkVideoWall.CheckedChanged += ApplySettingsToOtherOutput;
        }

        /// <summary>
        /// Removing a handler that is not attached has no effect, so this is valid before the first
        /// SetEventHandler.
        /// </summary>
        private void RemoveEventHandler()
        {
            windowPictureBox1.WindowChanged -= WindowsChanged;
            windowPictureBox2.WindowChanged -= WindowsChanged;
            windowPictureBox3.WindowChanged -= WindowsChanged;
            windowPictureBox4.WindowChanged -= WindowsChanged;
            windowSettingAllPanel1.ValueChanged -= WindowSettingChanged;
            windowImageSettingPanel1.ValueChanged -= WindowImageSettingChanged;
            conbinationVideoBackgroundColorPanel1.BackgroundColorChanged -= BackgroundColorChanged;
            WindowPriorityUpdater.WindowPriorityChanged -= WindowPriorityChanged;
            CombinationVideoGrid.GridChanged -= DesignerSettingsChanged;
            CombinationVideoGrid.GridColorChanged -= DesignerSettingsChanged;
            CombinationVideoGrid.AttachWidthChanged -= DesignerSettingsChanged;
            cmbOut.SelectedIndexChanged -= TargetOutputChannelChanged;
            loadWindowPattenPanel1.WindowPatternLoaded -= WindowPatternLoaded;
            chkLinkVideoWall.CheckedChanged -= ApplySettingsToOtherOutput;
        }

        /// <summary>
        /// Redraws all boxes and the settings panel even when linking is off; only the forwarding
        /// to other outputs is skipped.
        /// </summary>
        private void WindowsChanged(object sender, EventArgs e)
        {
            WindowPictureBoxes.UpdateDisplayWindowALL();
            windowSettingAllPanel1.UpdateDisplay();

            if (!IsApplySettingsToOtherOutput)
            {
                 return;
            }

            // Only the four picture boxes are attached to this handler, so the sender is always a
            // WindowPictureBox.
            var windowPicture = (WindowPictureBox)sender;
            VideoWallMultiViewLinker.LinkSizeAndPosition(OutputNumber, windowPicture.WindowNumber);
        }

        /// <summary>
        /// When linking is on, visibility, size and position, priority and border color of the
        /// changed window are all forwarded.
        /// </summary>
        private void WindowSettingChanged(object sender, EventArgs e)
        {
            WindowPictureBoxes.UpdateDisplayWindowALL();

            if (!IsApplySettingsToOtherOutput)
            {
                return;
            }

            var settingsPanel = (WindowSettingsPanel)sender;
            VideoWallMultiViewLinker.LinkWindowInvisible(OutputNumber, settingsPanel.WindowNumber);
            VideoWallMultiViewLinker.LinkSizeAndPosition(OutputNumber, settingsPanel.WindowNumber);
            VideoWallMultiViewLinker.LinkWindowPriority(OutputNumber, settingsPanel.WindowNumber);
            VideoWallMultiViewLinker.LinkBorderColor(OutputNumber, settingsPanel.WindowNumber);
        }

        /// <summary>
        /// No local redraw happens here; the handler only forwards image size and position when
        /// linking is on.
        /// </summary>
        private void WindowImageSettingChanged(object sender, EventArgs e)
        {
            if (!IsApplySettingsToOtherOutput)
            {
                return;
            }

            var settingsPanel = (WindowImageSettingPanel)sender;
            VideoWallMultiViewLinker.LinkImageSizeAndPosition(OutputNumber, settingsPanel.WindowNumber);
        }

        /// <summary>
        /// Redraws the front panel, the color panel and the boxes before any forwarding.
        /// </summary>
        private void BackgroundColorChanged(object sender, EventArgs e)
        {
            combinationVideoFrontPanel21.UpdateDiplay();
            conbinationVideoBackgroundColorPanel1.UpdateDisplay();
            WindowPictureBoxes.UpdateDisplayWindowALL();

            if (!IsApplySettingsToOtherOutput)
            {
                return;
            }

            VideoWallMultiViewLinker.LinkCombinationVideoBackgroundColor(OutputNumber);
        }

        private void WindowPriorityChanged(object sender, EventArgs e)
        {
            WindowPictureBoxes.UpdateDisplayWindowALL();
            windowSettingAllPanel1.UpdateDisplay();

            if (!IsApplySettingsToOtherOutput)
            {
                return;
            }

            // Converts the output-relative window number to the number used by the linker: for
            // example, window 2 of output 3 gives 2 + 3 - 1 = 4.
            var eventargs = (WindowPriorityUpdaterEventArgs)e;
            var windownumber = eventargs.WindowNumberByOutput + OutputNumber - 1;

            VideoWallMultiViewLinker.LinkWindowPriority(OutputNumber, windownumber);
        }

        /// <summary>
        /// Grid, grid color and attach width changes only need a redraw; none of them are forwarded
        /// to other outputs.
        /// </summary>
        private void DesignerSettingsChanged(object sender, EventArgs e)
        {
            combinationVideoFrontPanel21.UpdateDiplay();
            WindowPictureBoxes.UpdateDisplayWindowALL();
        }

        /// <summary>
        /// A loaded pattern refreshes every child first and, when linking is on, is copied out
        /// through ApplySettingsToOtherOutput.
        /// </summary>
        private void WindowPatternLoaded(object sender, EventArgs e)
        {
            UpdateDisplay();

            if (!IsApplySettingsToOtherOutput)
            {
                return;
            }

            ApplySettingsToOtherOutput();
        }

        private void TargetOutputChannelChanged(object sender, EventArgs e)
        {
            UpdateDisplay();
        }

        /// <summary>
        /// Stores the checkbox state in the device object first, so IsApplySettingsToOtherOutput
        /// follows it; unchecking only stores false.
        /// </summary>
        private void ApplySettingsToOtherOutput(object sender, EventArgs e)
        {
            this.FDX2SeriesObject.IsLinkMultiWindow = chkLinkVideoWall.Checked;
            ApplySettingsToOtherOutput();
        }

        private void ApplySettingsToOtherOutput()
        {
            if (chkLinkVideoWall.Checked == false)
            {
                return;
            }

            // Links outputs OutputNumber through OutputNumber + 3, starting with the current
            // output itself; for output 2 that is 2, 3, 4 and 5.
            for (int i = 0; i <= 3; i++)
            {
                var secondaryOutputChannel = OutputNumber + i;

                VideoWallMultiViewLinker.LinkAllMultiViewSettings(OutputNumber, secondaryOutputChannel);
            }
        }
    }
}
