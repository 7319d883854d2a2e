/*
 * A WinForms panel that shows and edits output timing settings for a group of display units:
 * resolution, aspect, test pattern, blank and background colors, RGB contrast, brightness,
 * rotation and mirror. Subscribe stores the unit IDs and the shared unit store and builds a
 * controller, then fills the resolution list from the first unit's model and loads every control.
 * Each loader reads its value from the store under a path made of the unit IDs plus an
 * output-timing menu ID and this panel's Number. User edits go through the attached handlers to
 * the controller, and the On...Changed methods push store events back into the controls. Subscribe
 * must run before UpdateDisplay, GetStatus or any handler, because Controller, UnitIDs and
 * ProductModelUnits stay null until then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRIVIRIOFlux;
using BRIVIRIO.MultiViewLegacy;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// A user control whose value-change handlers stay detached until LoadControls first runs. Its
    /// controls then mirror the store and forward edits to LANLARELOutputTimingController.
    /// </summary>
    public class LANLARELSeriesOutputTimingPanel : UserControl
    {
        #region 変数
        private IContainer components;

        internal GroupBox GroupBox2;
        internal Label lblContrastBluePercent;
        internal Label lblContrastGreenPercent;
        internal Label lblB;
        internal NumericUpDown NumB;
        internal Label lblG;
        internal NumericUpDown NumG;
        internal Label lblContrastRedPercent;
        internal NumericUpDown NumR;
        internal Label lblR;
        internal Label Label10;
        internal Label lblOutputBrightness;
        internal NumericUpDown NumBrightness;
        internal Label lblOutputBlankColor;
        internal GroupBox GroupBox1;
        internal Button btnBlankColor;
        internal PictureBox picBlankColor;
        internal GroupBox GroupBox3;
        internal Button btnBackgroundColor;
        internal PictureBox picBackgroundColor;
        internal ComboBox cmbResolution;
        internal Label lblOutputResolution;
        internal Label lblOutputAspect;
        internal ComboBox cmbAspect;
        internal ComboBox cmbPattern;
        internal Label lblOutputPattern;
        internal Label lblBackGroundColor;
        private ColorDialog colorDialog1;
        internal ComboBox cmbOutputRotate;
        internal Label label1;
        private CheckBox chkOutputMirror;

        /// <summary>
        /// Set only by Subscribe. Every user edit is forwarded through it.
        /// </summary>
        private LANLARELOutputTimingController Controller { get; set; }

        /// <summary>
        /// Store read by the Load... methods and by InitComboBox. It is indexed by unit ID to reach
        /// each unit's ProductModel.
        /// </summary>
        private ProductModelUnitGroup ProductModelUnits { get; set; }

        /// <summary>
        /// Units this panel edits together. The first one decides the resolution list, and all of
        /// them form the leading part of every store path.
        /// </summary>
        private IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }
        #endregion



        #region オーバーライド
        // フォームがクリーンアップを実行しているIDisposableを使用します。

        /// <summary>
        /// このオーバーライドは、コンポーネントの一覧をクリーンアップするために、
        /// フォームの破棄（Dispose）をオーバーライドします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // base.Dispose runs whether or not disposing is true, so the base control still
            // releases its own resources and child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// このメソッドはデザイナでの編集をサポートするためのものです。
        /// コード エディタを使って、このメソッドのコンテンツを変更できます。 
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LANLARELSeriesOutputTimingPanel));
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.lblContrastBluePercent = new System.Windows.Forms.Label();
            this.lblContrastGreenPercent = new System.Windows.Forms.Label();
            this.lblB = new System.Windows.Forms.Label();
            this.NumB = new System.Windows.Forms.NumericUpDown();
            this.lblG = new System.Windows.Forms.Label();
            this.NumG = new System.Windows.Forms.NumericUpDown();
            this.lblContrastRedPercent = new System.Windows.Forms.Label();
            this.NumR = new System.Windows.Forms.NumericUpDown();
            this.lblR = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.lblOutputBrightness = new System.Windows.Forms.Label();
            this.NumBrightness = new System.Windows.Forms.NumericUpDown();
            this.lblOutputBlankColor = new System.Windows.Forms.Label();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBlankColor = new System.Windows.Forms.Button();
            this.picBlankColor = new System.Windows.Forms.PictureBox();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.btnBackgroundColor = new System.Windows.Forms.Button();
            this.picBackgroundColor = new System.Windows.Forms.PictureBox();
            this.cmbResolution = new System.Windows.Forms.ComboBox();
            this.lblOutputResolution = new System.Windows.Forms.Label();
            this.lblOutputAspect = new System.Windows.Forms.Label();
            this.cmbAspect = new System.Windows.Forms.ComboBox();
            this.cmbPattern = new System.Windows.Forms.ComboBox();
            this.lblOutputPattern = new System.Windows.Forms.Label();
            this.lblBackGroundColor = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.cmbOutputRotate = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkOutputMirror = new System.Windows.Forms.CheckBox();
            this.GroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumBrightness)).BeginInit();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBlankColor)).BeginInit();
            this.GroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBackgroundColor)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.lblContrastBluePercent);
            this.GroupBox2.Controls.Add(this.lblContrastGreenPercent);
            this.GroupBox2.Controls.Add(this.lblB);
            this.GroupBox2.Controls.Add(this.NumB);
            this.GroupBox2.Controls.Add(this.lblG);
            this.GroupBox2.Controls.Add(this.NumG);
            this.GroupBox2.Controls.Add(this.lblContrastRedPercent);
            this.GroupBox2.Controls.Add(this.NumR);
            this.GroupBox2.Controls.Add(this.lblR);
            resources.ApplyResources(this.GroupBox2, "GroupBox2");
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.TabStop = false;
            // 
            // lblContrastBluePercent
            // 
            resources.ApplyResources(this.lblContrastBluePercent, "lblContrastBluePercent");
            this.lblContrastBluePercent.Name = "lblContrastBluePercent";
            // 
            // lblContrastGreenPercent
            // 
            resources.ApplyResources(this.lblContrastGreenPercent, "lblContrastGreenPercent");
            this.lblContrastGreenPercent.Name = "lblContrastGreenPercent";
            // 
            // lblB
            // 
            resources.ApplyResources(this.lblB, "lblB");
            this.lblB.Name = "lblB";
            // 
            // NumB
            // 
            resources.ApplyResources(this.NumB, "NumB");
            this.NumB.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.NumB.Name = "NumB";
            this.NumB.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lblG
            // 
            resources.ApplyResources(this.lblG, "lblG");
            this.lblG.Name = "lblG";
            // 
            // NumG
            // 
            resources.ApplyResources(this.NumG, "NumG");
            this.NumG.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.NumG.Name = "NumG";
            this.NumG.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lblContrastRedPercent
            // 
            resources.ApplyResources(this.lblContrastRedPercent, "lblContrastRedPercent");
            this.lblContrastRedPercent.Name = "lblContrastRedPercent";
            // 
            // NumR
            // 
            resources.ApplyResources(this.NumR, "NumR");
            this.NumR.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.NumR.Name = "NumR";
            this.NumR.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lblR
            // 
            resources.ApplyResources(this.lblR, "lblR");
            this.lblR.Name = "lblR";
            // 
            // Label10
            // 
            resources.ApplyResources(this.Label10, "Label10");
            this.Label10.Name = "Label10";
            // 
            // lblOutputBrightness
            // 
            this.lblOutputBrightness.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblOutputBrightness, "lblOutputBrightness");
            this.lblOutputBrightness.Name = "lblOutputBrightness";
            // 
            // NumBrightness
            // 
            resources.ApplyResources(this.NumBrightness, "NumBrightness");
            this.NumBrightness.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.NumBrightness.Minimum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.NumBrightness.Name = "NumBrightness";
            this.NumBrightness.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lblOutputBlankColor
            // 
            this.lblOutputBlankColor.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblOutputBlankColor, "lblOutputBlankColor");
            this.lblOutputBlankColor.Name = "lblOutputBlankColor";
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.btnBlankColor);
            this.GroupBox1.Controls.Add(this.picBlankColor);
            resources.ApplyResources(this.GroupBox1, "GroupBox1");
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.TabStop = false;
            // 
            // btnBlankColor
            // 
            resources.ApplyResources(this.btnBlankColor, "btnBlankColor");
            this.btnBlankColor.Name = "btnBlankColor";
            this.btnBlankColor.UseVisualStyleBackColor = true;
            this.btnBlankColor.Click += new System.EventHandler(this.btnBlankColor_Click);
            // 
            // picBlankColor
            // 
            this.picBlankColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.picBlankColor, "picBlankColor");
            this.picBlankColor.Name = "picBlankColor";
            this.picBlankColor.TabStop = false;
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.btnBackgroundColor);
            this.GroupBox3.Controls.Add(this.picBackgroundColor);
            resources.ApplyResources(this.GroupBox3, "GroupBox3");
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.TabStop = false;
            // 
            // btnBackgroundColor
            // 
            resources.ApplyResources(this.btnBackgroundColor, "btnBackgroundColor");
            this.btnBackgroundColor.Name = "btnBackgroundColor";
            this.btnBackgroundColor.UseVisualStyleBackColor = true;
            this.btnBackgroundColor.Click += new System.EventHandler(this.btnBackgroundColor_Click);
            // 
            // picBackgroundColor
            // 
            this.picBackgroundColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.picBackgroundColor, "picBackgroundColor");
            this.picBackgroundColor.Name = "picBackgroundColor";
            this.picBackgroundColor.TabStop = false;
            // 
            // cmbResolution
            // 
            this.cmbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbResolution, "cmbResolution");
            this.cmbResolution.FormattingEnabled = true;
            this.cmbResolution.Items.AddRange(new object[] {
            resources.GetString("cmbResolution.Items"),
            resources.GetString("cmbResolution.Items1"),
            resources.GetString("cmbResolution.Items2"),
            resources.GetString("cmbResolution.Items3"),
            resources.GetString("cmbResolution.Items4"),
            resources.GetString("cmbResolution.Items5"),
            resources.GetString("cmbResolution.Items6"),
            resources.GetString("cmbResolution.Items7"),
            resources.GetString("cmbResolution.Items8"),
            resources.GetString("cmbResolution.Items9"),
            resources.GetString("cmbResolution.Items10"),
            resources.GetString("cmbResolution.Items11"),
            resources.GetString("cmbResolution.Items12"),
            resources.GetString("cmbResolution.Items13"),
            resources.GetString("cmbResolution.Items14"),
            resources.GetString("cmbResolution.Items15"),
            resources.GetString("cmbResolution.Items16"),
            resources.GetString("cmbResolution.Items17"),
            resources.GetString("cmbResolution.Items18"),
            resources.GetString("cmbResolution.Items19"),
            resources.GetString("cmbResolution.Items20"),
            resources.GetString("cmbResolution.Items21"),
            resources.GetString("cmbResolution.Items22"),
            resources.GetString("cmbResolution.Items23"),
            resources.GetString("cmbResolution.Items24"),
            resources.GetString("cmbResolution.Items25")});
            this.cmbResolution.Name = "cmbResolution";
            // 
            // lblOutputResolution
            // 
            resources.ApplyResources(this.lblOutputResolution, "lblOutputResolution");
            this.lblOutputResolution.Name = "lblOutputResolution";
            // 
            // lblOutputAspect
            // 
            resources.ApplyResources(this.lblOutputAspect, "lblOutputAspect");
            this.lblOutputAspect.Name = "lblOutputAspect";
            // 
            // cmbAspect
            // 
            this.cmbAspect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbAspect, "cmbAspect");
            this.cmbAspect.FormattingEnabled = true;
            this.cmbAspect.Items.AddRange(new object[] {
            resources.GetString("cmbAspect.Items"),
            resources.GetString("cmbAspect.Items1"),
            resources.GetString("cmbAspect.Items2"),
            resources.GetString("cmbAspect.Items3"),
            resources.GetString("cmbAspect.Items4"),
            resources.GetString("cmbAspect.Items5"),
            resources.GetString("cmbAspect.Items6")});
            this.cmbAspect.Name = "cmbAspect";
            // 
            // cmbPattern
            // 
            this.cmbPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPattern.FormattingEnabled = true;
            this.cmbPattern.Items.AddRange(new object[] {
            resources.GetString("cmbPattern.Items"),
            resources.GetString("cmbPattern.Items1"),
            resources.GetString("cmbPattern.Items2"),
            resources.GetString("cmbPattern.Items3"),
            resources.GetString("cmbPattern.Items4"),
            resources.GetString("cmbPattern.Items5"),
            resources.GetString("cmbPattern.Items6"),
            resources.GetString("cmbPattern.Items7"),
            resources.GetString("cmbPattern.Items8"),
            resources.GetString("cmbPattern.Items9"),
            resources.GetString("cmbPattern.Items10")});
            resources.ApplyResources(this.cmbPattern, "cmbPattern");
            this.cmbPattern.Name = "cmbPattern";
            // 
            // lblOutputPattern
            // 
            resources.ApplyResources(this.lblOutputPattern, "lblOutputPattern");
            this.lblOutputPattern.Name = "lblOutputPattern";
            // 
            // lblBackGroundColor
            // 
            this.lblBackGroundColor.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblBackGroundColor, "lblBackGroundColor");
            this.lblBackGroundColor.Name = "lblBackGroundColor";
            // 
            // cmbOutputRotate
            // 
            this.cmbOutputRotate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputRotate.FormattingEnabled = true;
            this.cmbOutputRotate.Items.AddRange(new object[] {
            resources.GetString("cmbOutputRotate.Items"),
            resources.GetString("cmbOutputRotate.Items1"),
            resources.GetString("cmbOutputRotate.Items2"),
            resources.GetString("cmbOutputRotate.Items3")});
            resources.ApplyResources(this.cmbOutputRotate, "cmbOutputRotate");
            this.cmbOutputRotate.Name = "cmbOutputRotate";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // chkOutputMirror
            // 
            resources.ApplyResources(this.chkOutputMirror, "chkOutputMirror");
            this.chkOutputMirror.Name = "chkOutputMirror";
            this.chkOutputMirror.UseVisualStyleBackColor = true;
            // 
            // LANLARELSeriesOutputTimingPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkOutputMirror);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbOutputRotate);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.lblOutputBrightness);
            this.Controls.Add(this.NumBrightness);
            this.Controls.Add(this.lblOutputBlankColor);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.cmbResolution);
            this.Controls.Add(this.lblOutputResolution);
            this.Controls.Add(this.lblOutputAspect);
            this.Controls.Add(this.cmbAspect);
            this.Controls.Add(this.cmbPattern);
            this.Controls.Add(this.lblOutputPattern);
            this.Controls.Add(this.lblBackGroundColor);
            this.Name = "OutputTimingPanel";
            this.Load += new System.EventHandler(this.OutputTimingPanel_Load);
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumBrightness)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBlankColor)).EndInit();
            this.GroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBackgroundColor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



        #region コンストラクタ

        /// <summary>
        /// Only builds the controls. No value-change handlers are attached yet, so nothing reaches
        /// the controller until Subscribe has loaded values and SetEventHandler has run.
        /// </summary>
        public LANLARELSeriesOutputTimingPanel()
        {
            // この呼び出しはデザイナで必要です。
            InitializeComponent();
        }

        #endregion



        #region 公開メソッド

        /// <summary>
        /// Output number used as the last segment of every store path. Because it is fixed at 1,
        /// the panel reads and reacts only to settings for output 1.
        /// </summary>
        public int Number
        {
            get { return 1; }
        }

        public bool GetStatus()
        {
            return Controller.GetStatus();
        }

        /// <summary>
        /// In Synchronize mode the reload is skipped while the controller reports a false status,
        /// so the controls keep their current values. Otherwise all controls are reloaded from the
        /// store.
        /// </summary>
        public void UpdateDisplay()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize && !GetStatus()) return;
            LoadControls();
        }

        /// <summary>
        /// Order matters. The fields must be set before InitComboBox, which needs UnitIDs and
        /// ProductModelUnits. InitComboBox must fill the resolution list before LoadControls picks
        /// an index in it.
        /// </summary>
        public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            UnitIDs = unitIDs;
            ProductModelUnits = lanlarelSeriesObject.ProductModelUnits;
            Controller = new LANLARELOutputTimingController(unitIDs, lanlarelSeriesObject);
            InitComboBox();

            LoadControls();
        }

        #region 変更通知受け取り
        /// <summary>
        /// Store-event callback. It throws ArgumentException for an event that is not a
        /// StoreEventArgs or carries the wrong value type, and it ignores events whose SenderID
        /// names another setting or output. The same pattern is used by every On...Changed method
        /// below.
        /// </summary>
        public void OnResolutionChanged(object sender, EventArgs e)
        {
            if (!(e is StoreEventArgs)) throw new ArgumentException();
            StoreEventArgs args = (StoreEventArgs)e;
            if (args.SenderID != BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.OutputResolution.ToID(), this.Number.ToString())) return;
            if (!(args.Value is FDXResolution)) throw new ArgumentException();
            FDXResolution value = (FDXResolution)args.Value;

            // ValueToIndex returns -1 when the type is not in this model's list, which clears the
            // selection. Handlers stay attached here, so a changed index also runs
            // cmbResolution_SelectedIndexChanged and reaches the controller.
            this.cmbResolution.SelectedIndex = ValueToIndex(value.Type);
        }

        public void OnOutputAspectChanged(object sender, EventArgs e)
        {
            if (!(e is StoreEventArgs)) throw new ArgumentException();
            StoreEventArgs args = (StoreEventArgs)e;
            if (args.SenderID != BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.OutputAspect.ToID(), this.Number.ToString())) return;
            if (!(args.Value is int)) throw new ArgumentException();
            int value = (int)args.Value;

            // The stored int is used directly as the row index. A value outside the list raises
            // ArgumentOutOfRangeException from the ComboBox.
            this.cmbAspect.SelectedIndex = value;
        }

        public void OnTestPatternChanged(object sender, EventArgs e)
        {
            if (!(e is StoreEventArgs)) throw new ArgumentException();
            StoreEventArgs args = (StoreEventArgs)e;
            if (args.SenderID != BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.TestPattern.ToID(), this.Number.ToString())) return;
            if (!(args.Value is int)) throw new ArgumentException();
            int value = (int)args.Value;

            this.cmbPattern.SelectedIndex = value;

        }

        public void OnBlankColorChanged(object sender, EventArgs e)
        {
            if (!(e is StoreEventArgs)) throw new ArgumentException();
            StoreEventArgs args = (StoreEventArgs)e;
            if (args.SenderID != BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.BlankColor.ToID(), this.Number.ToString())) return;
            if (!(args.Value is RGBColor)) throw new ArgumentException();
            RGBColor color = (RGBColor)args.Value;

            // Color.FromArgb throws ArgumentException if any channel lies outside 0 to 255. A
            // changed color raises BackColorChanged, which sends both colors to the controller.
            picBlankColor.BackColor = Color.FromArgb(color.Red, color.Green, color.Blue);
        }

        public void OnBackgroundColorChanged(object sender, EventArgs e)
        {
            if (!(e is StoreEventArgs)) throw new ArgumentException();
            StoreEventArgs args = (StoreEventArgs)e;
            if (args.SenderID != BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.BackgoundColor.ToID(), this.Number.ToString())) return;
            if (!(args.Value is RGBColor)) throw new ArgumentException();
            RGBColor color = (RGBColor)args.Value;

            picBackgroundColor.BackColor = Color.FromArgb(color.Red, color.Green, color.Blue);
        }

        public void OnContrastChanged(object sender, EventArgs e)
        {

            if (!(e is StoreEventArgs)) throw new ArgumentException();
            StoreEventArgs args = (StoreEventArgs)e;
            if (args.SenderID != BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.OutputContrast.ToID(), this.Number.ToString())) return;
            if (!(args.Value is RGBColor)) throw new ArgumentException();
            RGBColor color = (RGBColor)args.Value;
            // The designer limits each spin box to 0 to 200, so a value outside that range raises
            // ArgumentOutOfRangeException. Each assignment that changes a value fires that box's
            // ValueChanged, so up to three SetContrast calls may follow.
            NumR.Value = color.Red;
            NumG.Value = color.Green;
            NumB.Value = color.Blue;
        }

        public void OnBrightnessChanged(object sender, EventArgs e)
        {
            if (!(e is StoreEventArgs)) throw new ArgumentException();
            StoreEventArgs args = (StoreEventArgs)e;
            if (args.SenderID != BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.OutputBrightness.ToID(), this.Number.ToString())) return;
            if (!(args.Value is int)) throw new ArgumentException();
            int value = (int)args.Value;
            // NumBrightness only accepts 80 to 120. Any other value raises
            // ArgumentOutOfRangeException.
            NumBrightness.Value = value;
        }
        #endregion

        #endregion



        #region プライベートメソッド


        private void OutputTimingPanel_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// RemoveEventHandler runs first so that calling this twice cannot attach a handler twice.
        /// Removing a delegate that is not attached does nothing.
        /// </summary>
        private void SetEventHandler()
        {
            RemoveEventHandler();

            picBlankColor.BackColorChanged += picBlankColor_BackColorChanged;
            picBackgroundColor.BackColorChanged += picBackgroundColor_BackColorChanged;
            cmbResolution.SelectedIndexChanged += cmbResolution_SelectedIndexChanged;
            cmbAspect.SelectedIndexChanged += cmbAspect_SelectedIndexChanged;
            cmbPattern.SelectedIndexChanged += cmbPattern_SelectedIndexChanged;
            cmbOutputRotate.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            chkOutputMirror.CheckedChanged += chkOutputMirror_CheckedChanged;

            NumBrightness.ValueChanged += NumBrightness_ValueChanged;
            NumR.ValueChanged += NumR_ValueChanged;
            NumG.ValueChanged += NumG_ValueChanged;
            NumB.ValueChanged += NumB_ValueChanged;
        }

        /// <summary>
        /// Detaches every handler that SetEventHandler attaches, so programmatic value changes made
        /// during loading are not sent back to the controller.
        /// </summary>
        private void RemoveEventHandler()
        {
            picBlankColor.BackColorChanged -= picBlankColor_BackColorChanged;
            picBackgroundColor.BackColorChanged -= picBackgroundColor_BackColorChanged;
            cmbResolution.SelectedIndexChanged -= cmbResolution_SelectedIndexChanged;
            cmbAspect.SelectedIndexChanged -= cmbAspect_SelectedIndexChanged;
            cmbPattern.SelectedIndexChanged -= cmbPattern_SelectedIndexChanged;
            cmbOutputRotate.SelectedIndexChanged -= comboBox1_SelectedIndexChanged;
            chkOutputMirror.CheckedChanged -= chkOutputMirror_CheckedChanged;

            NumBrightness.ValueChanged -= NumBrightness_ValueChanged;
            NumR.ValueChanged -= NumR_ValueChanged;
            NumG.ValueChanged -= NumG_ValueChanged;
            NumB.ValueChanged -= NumB_ValueChanged;
        }

        #region イベントハンドラ
        private void cmbResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            // IndexToValue maps the selected row's text to a resolution value. It returns -1 if no
            // entry matches.
            Controller.SetResolution(IndexToValue());
        }

        private void cmbAspect_SelectedIndexChanged(object sender, EventArgs e)
        {
            Controller.SetOutputAspect(cmbAspect.SelectedIndex);
        }

        private void cmbPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            Controller.SetTestPattern(cmbPattern.SelectedIndex);
        }

        private void picBlankColor_BackColorChanged(object sender, EventArgs e)
        {
            // Both pictures send the blank and background colors together, so changing one color
            // also re-sends the current value of the other.
            Controller.SetBlankColorAndBackColor(picBlankColor.BackColor, picBackgroundColor.BackColor);
        }

        private void picBackgroundColor_BackColorChanged(object sender, EventArgs e)
        {
            Controller.SetBlankColorAndBackColor(picBlankColor.BackColor, picBackgroundColor.BackColor);
        }

        private void NumR_ValueChanged(object sender, EventArgs e)
        {
            // Any single channel change sends all three current values as one RGBColor. For
            // example, changing R to 120 while G and B stay at 100 sends (120, 100, 100).
            RGBColor conrasts = new RGBColor((int)NumR.Value, (int)NumG.Value, (int)NumB.Value);
            Controller.SetContrast(conrasts);
        }

        private void NumG_ValueChanged(object sender, EventArgs e)
        {
            RGBColor conrasts = new RGBColor((int)NumR.Value, (int)NumG.Value, (int)NumB.Value);
            Controller.SetContrast(conrasts);
        }

        private void NumB_ValueChanged(object sender, EventArgs e)
        {
            RGBColor conrasts = new RGBColor((int)NumR.Value, (int)NumG.Value, (int)NumB.Value);
            Controller.SetContrast(conrasts);
        }

        private void NumBrightness_ValueChanged(object sender, EventArgs e)
        {
            Controller.SetBrightness((int)NumBrightness.Value);
        }
        #endregion
        private void btnBlankColor_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current color. Only OK applies the choice, and setting
            // BackColor to a different color raises BackColorChanged, which reaches the
            // controller.
            colorDialog1.Color = picBlankColor.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                picBlankColor.BackColor = colorDialog1.Color;
            }
        }

        private void btnBackgroundColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = picBackgroundColor.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                picBackgroundColor.BackColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// Handlers are removed for the whole reload and reattached at the end. Without this, each
        /// loader's assignment would fire a handler and write the loaded value straight back
        /// through the controller.
        /// </summary>
        private void LoadControls()
        {
            RemoveEventHandler();

            LoadOutputResolution();
            LoadAspect();
            LoadTestPattern();
            LoadBlankColor();
            LoadBackgroundColor();
            LoadContrast();
            LoadBrightness();
            LoadRotate();
            LoadMirror();

            SetEventHandler();
        }

        private void LoadOutputResolution()
        {
            object valueObj = null;
            // Builds the lookup path as the unit-ID part, a comma, then the output-timing path for
            // this setting and output Number. Every loader below builds its path the same way.
            string productIDsPath = UnitIDs.ToProductIDsPartInLANLARELSeries() + "," + BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.OutputResolution.ToID(), this.Number.ToString());
            if (ProductModelUnits.TryGetMatchValue(productIDsPath, out valueObj))
            {
                FDXResolution value = (FDXResolution)valueObj;
                cmbResolution.SelectedIndex = ValueToIndex(value.Type);
            }
            else
            {
                // When TryGetMatchValue returns false, the selection is cleared to show that there
                // is no single value.
                cmbResolution.SelectedIndex = -1;
            }

        }
        private void LoadAspect()
        {
            object valueObj = null;
            string productIDsPath = UnitIDs.ToProductIDsPartInLANLARELSeries() + "," + BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.OutputAspect.ToID(), this.Number.ToString());
            if (ProductModelUnits.TryGetMatchValue(productIDsPath, out valueObj))
            {
                int value = (int)valueObj;
                cmbAspect.SelectedIndex = value;
            }
            else
            {
                cmbAspect.SelectedIndex = -1;
            }

        }

        private void LoadTestPattern()
        {
            object valueObj = null;
            string productIDsPath = UnitIDs.ToProductIDsPartInLANLARELSeries() + "," + BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.TestPattern.ToID(), this.Number.ToString());
            if (ProductModelUnits.TryGetMatchValue(productIDsPath, out valueObj))
            {
                int value = (int)valueObj;
                cmbPattern.SelectedIndex = value;
            }
            else
            {
                cmbPattern.SelectedIndex = -1;
            }

        }
        private void LoadBlankColor()
        {
            object valueObj = null;
            string productIDsPath = UnitIDs.ToProductIDsPartInLANLARELSeries() + "," + BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.BlankColor.ToID(), this.Number.ToString());
            if (ProductModelUnits.TryGetMatchValue(productIDsPath, out valueObj))
            {
                RGBColor value = (RGBColor)valueObj;
                picBlankColor.BackColor = value.ToColor();
            }
            else
            {
                // When TryGetMatchValue returns false, the neutral control color is shown instead
                // of a stored color.
                picBlankColor.BackColor = SystemColors.Control;
            }

        }

        private void LoadBackgroundColor()
        {
            object valueObj = null;
            string productIDsPath = UnitIDs.ToProductIDsPartInLANLARELSeries() + "," + BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.BackgoundColor.ToID(), this.Number.ToString());
            if (ProductModelUnits.TryGetMatchValue(productIDsPath, out valueObj))
            {
                RGBColor value = (RGBColor)valueObj;
                picBackgroundColor.BackColor = value.ToColor();
            }
            else
            {
                picBackgroundColor.BackColor = SystemColors.Control;
            }

        }

        private void LoadContrast()
        {
            object valueObj = null;
            string productIDsPath = UnitIDs.ToProductIDsPartInLANLARELSeries() + "," + BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.OutputContrast.ToID(), this.Number.ToString());
            // Unlike resolution, aspect, pattern and colors, the contrast, brightness, rotation
            // and mirror loaders leave their controls unchanged when TryGetMatchValue returns
            // false.
            if (ProductModelUnits.TryGetMatchValue(productIDsPath, out valueObj))
            {
                RGBColor value = (RGBColor)valueObj;
                NumR.Value = value.Red;
                NumG.Value = value.Green;
                NumB.Value = value.Blue;
            }

        }

        private void LoadBrightness()
        {
            object valueObj = null;
            string productIDsPath = UnitIDs.ToProductIDsPartInLANLARELSeries() + "," + BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.OutputBrightness.ToID(), this.Number.ToString());
            if (ProductModelUnits.TryGetMatchValue(productIDsPath, out valueObj))
            {
                int value = (int)valueObj;
                NumBrightness.Value = value;
            }

        }

        private void LoadRotate()
        {
            object valueObj = null;
            string productIDsPath = UnitIDs.ToProductIDsPartInLANLARELSeries() + "," + BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.OutputRotate.ToID(), this.Number.ToString());
            if (ProductModelUnits.TryGetMatchValue(productIDsPath, out valueObj))
            {
                int value = (int)valueObj;
                // The stored int is used directly as the row index into the four rotation entries.
                cmbOutputRotate.SelectedIndex = (int)valueObj;
            }

        }
        private void LoadMirror()
        {
            object valueObj = null;
            string productIDsPath = UnitIDs.ToProductIDsPartInLANLARELSeries() + "," + BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.OutputMirror.ToID(), this.Number.ToString());
            if (ProductModelUnits.TryGetMatchValue(productIDsPath, out valueObj))
            {
                Mirror value = (Mirror)valueObj;
                // Only Mirror.On checks the box. Any other stored value clears it.
                this.chkOutputMirror.Checked = value == Mirror.On ? true : false;
            }
        }


        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Controller.SetOutputRotate(cmbOutputRotate.SelectedIndex);
        }

        private void chkOutputMirror_CheckedChanged(object sender, EventArgs e)
        {
            Controller.SetOutputMirror(chkOutputMirror.Checked);
        }

        private void InitComboBox()
        {
            // UnitIDs.First throws InvalidOperationException when no units were given. Only the
            // first unit's model decides which resolutions are offered.
            MultiDisplayUnitID unitID = UnitIDs.First();
            ProductModelUnit modelUnit = ProductModelUnits[unitID.ID];

            // This clears the resources-based items that InitializeComponent added, so the list
            // holds only what this model supports. Row order then matches the list that
            // ValueToIndex walks.
            cmbResolution.Items.Clear();
            foreach (Resolution r in modelUnit.ProductModel.GetResolutionValues("1.00"))
            {
                cmbResolution.Items.Add(r.Type.ToComboboxText());
            }
        }

        /// <summary>
        /// Walks the LANLAREL_01UHD model's list, not the subscribed unit's list, and matches by
        /// display text, so a row maps to a value even if the two lists differ in order.
        /// </summary>
        private int IndexToValue()
        {
            foreach (Resolution vr in ProductModel.LANLAREL_01UHD.GetResolutionValues("1.00"))
            {
                // The entry whose combo text equals the selected row's text wins, and its Value is
                // returned.
                if (cmbResolution.SelectedItem.ToString() != vr.Type.ToComboboxText()) continue;
                return vr.Value;
            }
            return (int)-1;
        }

        /// <summary>
        /// Returns the position of the type in the first unit's resolution list, comparing by combo
        /// text. This equals the row index because InitComboBox added items in the same order. For
        /// example, with list [A, B, C] and type B, the loop skips i = 0 and returns 1.
        /// </summary>
        private int ValueToIndex(ResolutionType resolutionType)
        {
            var capacityResolution = ProductModel.GetResolutionValues("1.00");
            for (int i = 0; i <= capacityResolution.Count - 1; i++)
            {
                if (capacityResolution[i].Type.ToComboboxText() != resolutionType.ToComboboxText()) continue;
                return i;
            }
            return (int)-1;

        }

        /// <summary>
        /// Read on each use, so it reflects the current first unit. It throws like InitComboBox
        /// when UnitIDs is empty.
        /// </summary>
        private ProductModel ProductModel
        {
            get
            {
                MultiDisplayUnitID unitID = UnitIDs.First();
                ProductModelUnit modelUnit = ProductModelUnits[unitID.ID];
                return modelUnit.ProductModel;
            }
        }


        #endregion
    }
}
