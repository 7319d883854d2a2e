/*
 * A WinForms user control that edits the bitmap settings of one numbered channel across a set of
 * video wall units: output, power-on bitmap, aspect, position and background colour. Subscribe
 * must run first, because it builds the controller, the setting query creator and the board
 * validator from the unit list and then fills the controls. Each loader reads one setting through
 * a query, and it skips that setting when the validator finds no scan converter slot board for
 * Number. User changes go from the combo, slider and colour-button handlers to the controller,
 * tagged with Number. Loading detaches those handlers first, so values set by code are not sent
 * back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries;

public class FDX2SeriesBitmapPanel : UserControl, IChannelSettingPanel, IGettableStatus, IUpdatableDisplay, IVideoWallConfiguratorObserverable
{
    #region メンバ

    /// <summary>
    /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
    /// </summary>
    private IContainer? components;
    private FDX2SeriesBitmapController Controller { get; set; }
    private IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }
    private ProductModelSettingQueryCreator ProductModelSettingQueryCreator { get; set; }
    private BoardValidater BoardValidater { get; set; }
    /// <summary>
    /// Guards the write-and-reload sequence in ApplyToColorPattern.
    /// </summary>
    private object LockObject { get; set; } = new object();
    /// <summary>
    /// Setting the channel number reloads every control for that number, so Subscribe must already
    /// have run; otherwise the validator is still null.
    /// </summary>
    public int Number { get => this._Number; set { this._Number = value; this.UpdateDisplay(); } }
    private int _Number { get; set; } = 1;

    #endregion

    #region 初期化

    public FDX2SeriesBitmapPanel()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Needs the same unit list that the controller and the validator were given, because the
    /// loaders query the settings with UnitIDs. The validator gets a materialised copy made with
    /// ToList.
    /// </summary>
    public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
    {
        this.UnitIDs = unitIDs;
        this.Controller = new FDX2SeriesBitmapController(unitIDs, videoWallConfiguratorObject);
        this.ProductModelSettingQueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
        this.BoardValidater = new BoardValidater(unitIDs.ToList(), this.ProductModelSettingQueryCreator);
        this.LoadControls();
    }

    private void BitmapPanelcs_Load(object sender, EventArgs e)
    {

    }

    #endregion

    #region 情報取得

    public bool GetStatus()
    {
        // Passes the controller's status straight through.
        return this.Controller.GetStatus();
    }

    public void UpdateDisplay()
    {
        this.LoadControls();
    }

    #endregion

    #region イベントハンドラ

    private void SetBitmapOutput(object sender, EventArgs e)
    {
        // Sends the combo index for the current channel. A value of -1, meaning nothing selected,
        // would be passed on as well.
        this.Controller.SetBitmapOutput(this.Number, this.cmbBitmapOutput.SelectedIndex);
    }

    private void SetStartupBitmap(object sender, EventArgs e)
    {
        this.Controller.SetStartupBitmap(this.Number, this.cmbPowerOnBitmap.SelectedIndex);
    }

    private void BitmapBackgroundColorTrackBar_ValueChanged(object sender, EventArgs e)
    {
        // The three-argument FromArgb sets alpha to 255. Each slider is 0 to 255, so every
        // component is in range.
        var color = Color.FromArgb(this.trkbarRed.Value, this.trkbarGreen.Value, this.trkbarBlue.Value);
        this.ApplyToColorPattern(color);
    }

    private void cmbPosition_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.Controller.SetBitmapPosition(this.Number, this.cmbPosition.SelectedIndex);
        // Moves the preview marker only after the setting has been sent, using the index that is
        // now selected.
        this.LocatePictureBoxFromBitmapPosition();
    }

    private void cmbAspect_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.Controller.SetBitmapAspect(this.Number, this.cmbAspect.SelectedIndex);
    }

    #endregion

    #region 表示更新

    /// <summary>
    /// Handlers come off before loading and go back on afterwards. Setting SelectedIndex or a
    /// TrackBar Value from code raises the change events, which would otherwise write the loaded
    /// values straight back to the controller.
    /// </summary>
    private void LoadControls()
    {
        this.RemoveEventHandler();

        this.LoadBitmapOutput();
        this.LoadPowerOnBitmap();
        this.LoadBitmapAspect();
        this.LoadBitmapPosition();
        this.LoadBitmapBackgronudColor();
        this.LocatePictureBoxFromBitmapPosition();

        this.SetEventHandler();
    }

    private void LoadBitmapOutput()
    {
        if (!this.IsValidScanConverterSlotBoardSettings())
        {
            return;
        }

        object bitmapOutput = null;
        // On success the boxed value is unboxed as int, which throws if it holds any other type.
        // The combo has two items, so an index outside 0 to 1 makes SelectedIndex throw.
        if (this.ProductModelSettingQueryCreator.GetQuery("BITMAP,BITMAP_OUTPUT").TryGetMatchValue(this.UnitIDs, this.Number, ref bitmapOutput))
        {
            var outputindex = (int)bitmapOutput;
            this.cmbBitmapOutput.SelectedIndex = outputindex;
        }
        else
        {
            // With no value for these units, the combo shows no selection.
            this.cmbBitmapOutput.SelectedIndex = -1;
        }
    }

    private void LoadPowerOnBitmap()
    {
        if (!this.IsValidScanConverterSlotBoardSettings())
        {
            return;
        }

        object powerOnBitmap = null;
        if (this.ProductModelSettingQueryCreator.GetQuery("BITMAP,POWER_ON_BITMAP").TryGetMatchValue(this.UnitIDs, this.Number, ref powerOnBitmap))
        {
            var powerOnBitmapindex = (int)powerOnBitmap;
            this.cmbPowerOnBitmap.SelectedIndex = powerOnBitmapindex;

        }
        else
        {
            this.cmbPowerOnBitmap.SelectedIndex = -1;
        }
    }

    private void LoadBitmapAspect()
    {
        if (!this.IsValidScanConverterSlotBoardSettings())
        {
            return;
        }

        object bitmapAspect = null;
        if (this.ProductModelSettingQueryCreator.GetQuery("BITMAP,ASPECT")
            .TryGetMatchValue(this.UnitIDs, this.Number, ref bitmapAspect))
        {
            // Element 0 of the aspect value picks one of the combo's three items, indexes 0 to 2.
            var bitmapAspectIndex = ((BitmapAspect)bitmapAspect)[0];
            this.cmbAspect.SelectedIndex = bitmapAspectIndex;
        }
        else
        {
            this.cmbAspect.SelectedIndex = -1;
        }
    }

    private void LoadBitmapBackgronudColor()
    {
        if (!this.IsValidScanConverterSlotBoardSettings())
        {
            return;
        }

        // Only the first unit's value is read here, unlike the other settings. An empty UnitIDs
        // makes First() throw, and the sliders only accept 0 to 255. The unit keeps a colour per
        // bitmap, and the page shows the first; aspect and position likewise.
        var color = ((BitmapBackgroundColor)this.ProductModelSettingQueryCreator.GetQuery("BITMAP,BACKGROUND_COLOR").GetValue(this.UnitIDs.First(), this.Number, 0))[0];

        this.trkbarRed.Value = color.Red;
        this.trkbarGreen.Value = color.Green;
        this.trkbarBlue.Value = color.Blue;

        // The number labels are refreshed only here, so slider values set by code show up in the
        // labels as well.
        this.UpdateToLabel();
    }

    private void LoadBitmapPosition()
    {
        if (!this.IsValidScanConverterSlotBoardSettings())
        {
            return;
        }

        object bitmapPosition = null;
        if (this.ProductModelSettingQueryCreator.GetQuery("BITMAP,POSITION")
            .TryGetMatchValue(this.UnitIDs, this.Number, ref bitmapPosition))
        {
            // Element 0 must be 0 to 4, matching the five position items and the five cases in
            // LocatePictureBoxFromBitmapPosition.
            var bitmapPositionIndex = ((BitmapPosition)bitmapPosition)[0];
            this.cmbPosition.SelectedIndex = bitmapPositionIndex;
        }
        else
        {
            this.cmbPosition.SelectedIndex = -1;
        }
    }

    private void UpdateToLabel()
    {
        this.lblRed.Text = this.trkbarRed.Value.ToString();
        this.lblGreen.Text = this.trkbarGreen.Value.ToString();
        this.lblBlue.Text = this.trkbarBlue.Value.ToString();
    }

    private void SetEventHandler()
    {
        // Detaching first keeps a second call from attaching each handler twice, which would make
        // each change be sent twice.
        this.RemoveEventHandler();

        this.cmbBitmapOutput.SelectedIndexChanged += this.SetBitmapOutput;
        this.cmbPowerOnBitmap.SelectedIndexChanged += this.SetStartupBitmap;
        this.cmbAspect.SelectedIndexChanged += this.cmbAspect_SelectedIndexChanged;
        this.cmbPosition.SelectedIndexChanged += this.cmbPosition_SelectedIndexChanged;
        this.trkbarRed.ValueChanged += BitmapBackgroundColorTrackBar_ValueChanged;
        this.trkbarGreen.ValueChanged += BitmapBackgroundColorTrackBar_ValueChanged;
        this.trkbarBlue.ValueChanged += BitmapBackgroundColorTrackBar_ValueChanged;
    }

    /// <summary>
    /// Removing handlers that are not attached does nothing, so this is safe to call in any state.
    /// It also removes the aspect and position handlers that InitializeComponent attached.
    /// </summary>
    private void RemoveEventHandler()
    {
        this.cmbBitmapOutput.SelectedIndexChanged -= this.SetBitmapOutput;
        this.cmbPowerOnBitmap.SelectedIndexChanged -= this.SetStartupBitmap;
        this.cmbAspect.SelectedIndexChanged -= this.cmbAspect_SelectedIndexChanged;
        this.cmbPosition.SelectedIndexChanged -= this.cmbPosition_SelectedIndexChanged;
        this.trkbarRed.ValueChanged -= BitmapBackgroundColorTrackBar_ValueChanged;
        this.trkbarGreen.ValueChanged -= BitmapBackgroundColorTrackBar_ValueChanged;
        this.trkbarBlue.ValueChanged -= BitmapBackgroundColorTrackBar_ValueChanged;
    }

    /// <summary>
    /// Places the pic2 marker inside the pnl0 preview to mirror the chosen position. For example,
    /// pnl0 height 100 and pic2 height 40 give Top = 30 for CENTER. An index of -1 matches no case
    /// and leaves the marker where it was.
    /// </summary>
    private void LocatePictureBoxFromBitmapPosition()
    {
        switch (this.cmbPosition.SelectedIndex)
        {

            case 0:     //CENTER
                this.pic2.Top = (this.pnl0.Height - this.pic2.Height) / 2;
                this.pic2.Left = (this.pnl0.Width - this.pic2.Width) / 2;
                break;
            case 1:     //UPPER_LEFT
                this.pic2.Top = 0;
                this.pic2.Left = 0;
                break;
            case 2:     //LOWER_LEFT
                this.pic2.Top = this.pnl0.Height - this.pic2.Height;
                this.pic2.Left = 0;
                break;
            case 3:     //UPPER_RIGHT
                this.pic2.Top = 0;
                this.pic2.Left = this.pnl0.Width - this.pic2.Width;
                break;
            case 4:     //LOWER_RIGHT
                this.pic2.Top = this.pnl0.Height - this.pic2.Height;
                this.pic2.Left = this.pnl0.Width - this.pic2.Width;
                break;
        }
    }

    private bool IsValidScanConverterSlotBoardSettings()
    {
        // The validator decides per channel number whether that channel has a scan converter slot
        // board. Every loader returns early when it does not.
        if (!this.BoardValidater.HasScanConverterSlotBoard(this.Number))
        {
            return false;
        }

        return true;
    }

    #endregion

    private void FDX2SeriesBitmapPanel_Load(object sender, EventArgs e)
    {

    }

    #region 色ボタン

    private void btnColor0_Click(object sender, EventArgs e)
    {
        this.ApplyToColorPattern(Color.Black);
    }

    private void btnColor1_Click(object sender, EventArgs e)
    {
        this.ApplyToColorPattern(Color.Red);
    }

    private void btnColor2_Click(object sender, EventArgs e)
    {
        // Matches the orange set on btnColor2 in the designer, (255, 128, 0).
        this.ApplyToColorPattern(Color.FromArgb(255, 128, 0));
    }

    private void btnColor3_Click(object sender, EventArgs e)
    {
        this.ApplyToColorPattern(Color.Yellow);
    }

    private void btnColor4_Click(object sender, EventArgs e)
    {
        // Color.Green is (0, 128, 0), so the green slider ends at 128, not 255.
        this.ApplyToColorPattern(Color.Green);
    }

    private void btnColor5_Click(object sender, EventArgs e)
    {
        this.ApplyToColorPattern(Color.Cyan);
    }

    private void btnColor6_Click(object sender, EventArgs e)
    {
        this.ApplyToColorPattern(Color.Blue);
    }

    private void btnColor7_Click(object sender, EventArgs e)
    {
        // Magenta has the same RGB value as the button's Fuchsia, (255, 0, 255).
        this.ApplyToColorPattern(Color.Magenta);
    }

    private void btnColor8_Click(object sender, EventArgs e)
    {
        this.ApplyToColorPattern(Color.White);
    }

    /// <summary>
    /// The preview panel is painted first, and its R, G and B are what get sent. The sliders are
    /// then reloaded from the query with their handlers detached. Without that step, setting the
    /// slider values would fire ValueChanged and call this method again for each slider. If the
    /// channel has no slot board, the reload is skipped and the sliders keep their old values,
    /// though the panel and the controller still receive the new colour.
    /// </summary>
    private void ApplyToColorPattern(Color color)
    {
        lock (this.LockObject)
        {
            this.pnl0.BackColor = color;
            this.Controller.SetBackgroundColor(this.Number, this.pnl0.BackColor.R, this.pnl0.BackColor.G, this.pnl0.BackColor.B);
            this.RemoveEventHandler();
            this.LoadBitmapBackgronudColor();
            this.SetEventHandler();
        }
    }

    #endregion

    #region デザイナーによる自動生成コード

    /// <summary> 
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
        // Disposes the optional component container before the base control releases its own
        // resources.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。
    /// このメソッドの内容をコード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FDX2SeriesBitmapPanel));
            this.grpBackColor = new Panel();
            this.Label3 = new Label();
            this.cmbAspect = new ComboBox();
            this.Label12 = new Label();
            this.cmbPosition = new ComboBox();
            this.GroupBox6 = new GroupBox();
            this.Label5 = new Label();
            this.trkbarBlue = new TrackBar();
            this.lblBlue = new Label();
            this.Label14 = new Label();
            this.trkbarGreen = new TrackBar();
            this.lblGreen = new Label();
            this.Label16 = new Label();
            this.trkbarRed = new TrackBar();
            this.lblRed = new Label();
            this.GroupBox5 = new GroupBox();
            this.pnl0 = new Panel();
            this.pic2 = new PictureBox();
            this.GroupBox1 = new GroupBox();
            this.btnColor2 = new Button();
            this.btnColor8 = new Button();
            this.btnColor0 = new Button();
            this.btnColor7 = new Button();
            this.btnColor1 = new Button();
            this.btnColor6 = new Button();
            this.btnColor3 = new Button();
            this.btnColor5 = new Button();
            this.btnColor4 = new Button();
            this.lblPowerOnBitmap1 = new Label();
            this.cmbPowerOnBitmap = new ComboBox();
            this.cmbBitmapOutput = new ComboBox();
            this.label1 = new Label();
            this.grpBackColor.SuspendLayout();
            this.GroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.trkbarBlue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.trkbarGreen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.trkbarRed).BeginInit();
            this.GroupBox5.SuspendLayout();
            this.pnl0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pic2).BeginInit();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBackColor
            // 
            resources.ApplyResources(this.grpBackColor, "grpBackColor");
            this.grpBackColor.Controls.Add(this.Label3);
            this.grpBackColor.Controls.Add(this.cmbAspect);
            this.grpBackColor.Controls.Add(this.Label12);
            this.grpBackColor.Controls.Add(this.cmbPosition);
            this.grpBackColor.Controls.Add(this.GroupBox6);
            this.grpBackColor.Controls.Add(this.GroupBox5);
            this.grpBackColor.Controls.Add(this.GroupBox1);
            this.grpBackColor.Name = "grpBackColor";
            // 
            // Label3
            // 
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";
            // 
            // cmbAspect
            // 
            resources.ApplyResources(this.cmbAspect, "cmbAspect");
            this.cmbAspect.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAspect.FormattingEnabled = true;
            this.cmbAspect.Items.AddRange(new object[] {
            resources.GetString("cmbAspect.Items"),
            resources.GetString("cmbAspect.Items1"),
            resources.GetString("cmbAspect.Items2")});
            this.cmbAspect.Name = "cmbAspect";
            this.cmbAspect.SelectedIndexChanged += new EventHandler(this.cmbAspect_SelectedIndexChanged);
            // 
            // Label12
            // 
            resources.ApplyResources(this.Label12, "Label12");
            this.Label12.Name = "Label12";
            // 
            // cmbPosition
            // 
            resources.ApplyResources(this.cmbPosition, "cmbPosition");
            this.cmbPosition.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPosition.FormattingEnabled = true;
            this.cmbPosition.Items.AddRange(new object[] {
            resources.GetString("cmbPosition.Items"),
            resources.GetString("cmbPosition.Items1"),
            resources.GetString("cmbPosition.Items2"),
            resources.GetString("cmbPosition.Items3"),
            resources.GetString("cmbPosition.Items4")});
            this.cmbPosition.Name = "cmbPosition";
            this.cmbPosition.SelectedIndexChanged += new EventHandler(this.cmbPosition_SelectedIndexChanged);
            // 
            // GroupBox6
            // 
            resources.ApplyResources(this.GroupBox6, "GroupBox6");
            this.GroupBox6.Controls.Add(this.Label5);
            this.GroupBox6.Controls.Add(this.trkbarBlue);
            this.GroupBox6.Controls.Add(this.lblBlue);
            this.GroupBox6.Controls.Add(this.Label14);
            this.GroupBox6.Controls.Add(this.trkbarGreen);
            this.GroupBox6.Controls.Add(this.lblGreen);
            this.GroupBox6.Controls.Add(this.Label16);
            this.GroupBox6.Controls.Add(this.trkbarRed);
            this.GroupBox6.Controls.Add(this.lblRed);
            this.GroupBox6.Name = "GroupBox6";
            this.GroupBox6.TabStop = false;
            // 
            // Label5
            // 
            resources.ApplyResources(this.Label5, "Label5");
            this.Label5.Name = "Label5";
            // 
            // trkbarBlue
            // 
            resources.ApplyResources(this.trkbarBlue, "trkbarBlue");
            this.trkbarBlue.BackColor = SystemColors.ButtonFace;
            this.trkbarBlue.Maximum = 255;
            this.trkbarBlue.Name = "trkbarBlue";
            this.trkbarBlue.TickFrequency = 15;
            // 
            // lblBlue
            // 
            resources.ApplyResources(this.lblBlue, "lblBlue");
            this.lblBlue.ForeColor = SystemColors.ControlDarkDark;
            this.lblBlue.Name = "lblBlue";
            // 
            // Label14
            // 
            resources.ApplyResources(this.Label14, "Label14");
            this.Label14.Name = "Label14";
            // 
            // trkbarGreen
            // 
            resources.ApplyResources(this.trkbarGreen, "trkbarGreen");
            this.trkbarGreen.BackColor = SystemColors.ButtonFace;
            this.trkbarGreen.Maximum = 255;
            this.trkbarGreen.Name = "trkbarGreen";
            this.trkbarGreen.TickFrequency = 15;
            // 
            // lblGreen
            // 
            resources.ApplyResources(this.lblGreen, "lblGreen");
            this.lblGreen.ForeColor = SystemColors.ControlDarkDark;
            this.lblGreen.Name = "lblGreen";
            // 
            // Label16
            // 
            resources.ApplyResources(this.Label16, "Label16");
            this.Label16.Name = "Label16";
            // 
            // trkbarRed
            // 
            resources.ApplyResources(this.trkbarRed, "trkbarRed");
            this.trkbarRed.BackColor = SystemColors.ButtonFace;
            this.trkbarRed.Maximum = 255;
            this.trkbarRed.Name = "trkbarRed";
            this.trkbarRed.TickFrequency = 15;
            // 
            // lblRed
            // 
            resources.ApplyResources(this.lblRed, "lblRed");
            this.lblRed.ForeColor = SystemColors.ControlDarkDark;
            this.lblRed.Name = "lblRed";
            // 
            // GroupBox5
            // 
            resources.ApplyResources(this.GroupBox5, "GroupBox5");
            this.GroupBox5.Controls.Add(this.pnl0);
            this.GroupBox5.Name = "GroupBox5";
            this.GroupBox5.TabStop = false;
            // 
            // pnl0
            // 
            resources.ApplyResources(this.pnl0, "pnl0");
            this.pnl0.Controls.Add(this.pic2);
            this.pnl0.Name = "pnl0";
            // 
            // pic2
            // 
            resources.ApplyResources(this.pic2, "pic2");
            this.pic2.BorderStyle = BorderStyle.FixedSingle;
            this.pic2.Name = "pic2";
            this.pic2.TabStop = false;
            // 
            // GroupBox1
            // 
            resources.ApplyResources(this.GroupBox1, "GroupBox1");
            this.GroupBox1.Controls.Add(this.btnColor2);
            this.GroupBox1.Controls.Add(this.btnColor8);
            this.GroupBox1.Controls.Add(this.btnColor0);
            this.GroupBox1.Controls.Add(this.btnColor7);
            this.GroupBox1.Controls.Add(this.btnColor1);
            this.GroupBox1.Controls.Add(this.btnColor6);
            this.GroupBox1.Controls.Add(this.btnColor3);
            this.GroupBox1.Controls.Add(this.btnColor5);
            this.GroupBox1.Controls.Add(this.btnColor4);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.TabStop = false;
            // 
            // btnColor2
            // 
            resources.ApplyResources(this.btnColor2, "btnColor2");
            this.btnColor2.BackColor = Color.FromArgb(255, 128, 0);
            this.btnColor2.Name = "btnColor2";
            this.btnColor2.TabStop = false;
            this.btnColor2.UseVisualStyleBackColor = false;
            this.btnColor2.Click += new EventHandler(this.btnColor2_Click);
            // 
            // btnColor8
            // 
            resources.ApplyResources(this.btnColor8, "btnColor8");
            this.btnColor8.BackColor = Color.White;
            this.btnColor8.Name = "btnColor8";
            this.btnColor8.TabStop = false;
            this.btnColor8.UseVisualStyleBackColor = false;
            this.btnColor8.Click += new EventHandler(this.btnColor8_Click);
            // 
            // btnColor0
            // 
            resources.ApplyResources(this.btnColor0, "btnColor0");
            this.btnColor0.BackColor = Color.Black;
            this.btnColor0.Name = "btnColor0";
            this.btnColor0.TabStop = false;
            this.btnColor0.UseVisualStyleBackColor = false;
            this.btnColor0.Click += new EventHandler(this.btnColor0_Click);
            // 
            // btnColor7
            // 
            resources.ApplyResources(this.btnColor7, "btnColor7");
            this.btnColor7.BackColor = Color.Fuchsia;
            this.btnColor7.Name = "btnColor7";
            this.btnColor7.TabStop = false;
            this.btnColor7.UseVisualStyleBackColor = false;
            this.btnColor7.Click += new EventHandler(this.btnColor7_Click);
            // 
            // btnColor1
            // 
            resources.ApplyResources(this.btnColor1, "btnColor1");
            this.btnColor1.BackColor = Color.Red;
            this.btnColor1.Name = "btnColor1";
            this.btnColor1.TabStop = false;
            this.btnColor1.UseVisualStyleBackColor = false;
            this.btnColor1.Click += new EventHandler(this.btnColor1_Click);
            // 
            // btnColor6
            // 
            resources.ApplyResources(this.btnColor6, "btnColor6");
            this.btnColor6.BackColor = Color.Blue;
            this.btnColor6.Name = "btnColor6";
            this.btnColor6.TabStop = false;
            this.btnColor6.UseVisualStyleBackColor = false;
            this.btnColor6.Click += new EventHandler(this.btnColor6_Click);
            // 
            // btnColor3
            // 
            resources.ApplyResources(this.btnColor3, "btnColor3");
            this.btnColor3.BackColor = Color.Yellow;
            this.btnColor3.Name = "btnColor3";
            this.btnColor3.TabStop = false;
            this.btnColor3.UseVisualStyleBackColor = false;
            this.btnColor3.Click += new EventHandler(this.btnColor3_Click);
            // 
            // btnColor5
            // 
            resources.ApplyResources(this.btnColor5, "btnColor5");
            this.btnColor5.BackColor = Color.Cyan;
            this.btnColor5.Name = "btnColor5";
            this.btnColor5.TabStop = false;
            this.btnColor5.UseVisualStyleBackColor = false;
            this.btnColor5.Click += new EventHandler(this.btnColor5_Click);
            // 
            // btnColor4
            // 
            resources.ApplyResources(this.btnColor4, "btnColor4");
            this.btnColor4.BackColor = Color.Green;
            this.btnColor4.Name = "btnColor4";
            this.btnColor4.TabStop = false;
            this.btnColor4.UseVisualStyleBackColor = false;
            this.btnColor4.Click += new EventHandler(this.btnColor4_Click);
            // 
            // lblPowerOnBitmap1
            // 
            resources.ApplyResources(this.lblPowerOnBitmap1, "lblPowerOnBitmap1");
            this.lblPowerOnBitmap1.Name = "lblPowerOnBitmap1";
            // 
            // cmbPowerOnBitmap
            // 
            resources.ApplyResources(this.cmbPowerOnBitmap, "cmbPowerOnBitmap");
            this.cmbPowerOnBitmap.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPowerOnBitmap.FormattingEnabled = true;
            this.cmbPowerOnBitmap.Items.AddRange(new object[] {
            resources.GetString("cmbPowerOnBitmap.Items"),
            resources.GetString("cmbPowerOnBitmap.Items1")});
            this.cmbPowerOnBitmap.Name = "cmbPowerOnBitmap";
            // 
            // cmbBitmapOutput
            // 
            resources.ApplyResources(this.cmbBitmapOutput, "cmbBitmapOutput");
            this.cmbBitmapOutput.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBitmapOutput.FormattingEnabled = true;
            this.cmbBitmapOutput.Items.AddRange(new object[] {
            resources.GetString("cmbBitmapOutput.Items"),
            resources.GetString("cmbBitmapOutput.Items1")});
            this.cmbBitmapOutput.Name = "cmbBitmapOutput";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // FDX2SeriesBitmapPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cmbBitmapOutput);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grpBackColor);
            this.Controls.Add(this.cmbPowerOnBitmap);
            this.Controls.Add(this.lblPowerOnBitmap1);
            this.Name = "FDX2SeriesBitmapPanel";
            this.Load += new EventHandler(this.FDX2SeriesBitmapPanel_Load);
            this.grpBackColor.ResumeLayout(false);
            this.GroupBox6.ResumeLayout(false);
            this.GroupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.trkbarBlue).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.trkbarGreen).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.trkbarRed).EndInit();
            this.GroupBox5.ResumeLayout(false);
            this.pnl0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.pic2).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

    }

    /// <summary>
    /// Designer-created controls. pic2 sits inside pnl0, which acts as the preview area: its back
    /// colour shows the background colour and pic2 marks the bitmap position.
    /// </summary>
    internal Panel grpBackColor;
    internal Label Label3;
    internal ComboBox cmbAspect;
    internal Label Label12;
    internal ComboBox cmbPosition;
    internal GroupBox GroupBox6;
    internal Label Label5;
    internal TrackBar trkbarBlue;
    internal Label lblBlue;
    internal Label Label14;
    internal TrackBar trkbarGreen;
    internal Label lblGreen;
    internal Label Label16;
    internal TrackBar trkbarRed;
    internal Label lblRed;
    internal GroupBox GroupBox5;
    internal Panel pnl0;
    internal PictureBox pic2;
    internal GroupBox GroupBox1;
    internal Button btnColor2;
    internal Button btnColor8;
    internal Button btnColor0;
    internal Button btnColor7;
    internal Button btnColor1;
    internal Button btnColor6;
    internal Button btnColor3;
    internal Button btnColor5;
    internal Button btnColor4;
    internal Label lblPowerOnBitmap1;
    internal ComboBox cmbPowerOnBitmap;
    internal ComboBox cmbBitmapOutput;
    internal Label label1;

    #endregion
}
