using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRIVIRIO.Controls
{
    partial class FDXOutputTimingPanel
    {
        /// <summary>
        /// コンポーネント デザイナで必要とする変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grpOutputHDCP = new System.Windows.Forms.GroupBox();
            this.RadioAuto = new System.Windows.Forms.RadioButton();
            this.RadioInputOnly = new System.Windows.Forms.RadioButton();
            this.Label11 = new System.Windows.Forms.Label();
            this.NumSizeV = new System.Windows.Forms.NumericUpDown();
            this.Label12 = new System.Windows.Forms.Label();
            this.Label13 = new System.Windows.Forms.Label();
            this.NumPositionV = new System.Windows.Forms.NumericUpDown();
            this.Label14 = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.NumSizeH = new System.Windows.Forms.NumericUpDown();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.NumPositionH = new System.Windows.Forms.NumericUpDown();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.CmbFadeOutIn = new System.Windows.Forms.ComboBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.NumBrightness = new System.Windows.Forms.NumericUpDown();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.btnMaskColor = new System.Windows.Forms.Button();
            this.picBlankColor = new System.Windows.Forms.PictureBox();
            this.numContrast = new System.Windows.Forms.NumericUpDown();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.btnBackColor = new System.Windows.Forms.Button();
            this.picBackgroundColor = new System.Windows.Forms.PictureBox();
            this.cmbResolution = new System.Windows.Forms.ComboBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.Label19 = new System.Windows.Forms.Label();
            this.cmbAspect = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.cmbPattern = new System.Windows.Forms.ComboBox();
            this.Label101 = new System.Windows.Forms.Label();
            this.lblBackColor = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.grpOutputHDCP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumSizeV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumPositionV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumSizeH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumPositionH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumBrightness)).BeginInit();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBlankColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numContrast)).BeginInit();
            this.GroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBackgroundColor)).BeginInit();
            this.SuspendLayout();
            // 
            // grpOutputHDCP
            // 
            this.grpOutputHDCP.Controls.Add(this.RadioAuto);
            this.grpOutputHDCP.Controls.Add(this.RadioInputOnly);
            this.grpOutputHDCP.Location = new System.Drawing.Point(352, 306);
            this.grpOutputHDCP.Name = "grpOutputHDCP";
            this.grpOutputHDCP.Size = new System.Drawing.Size(320, 112);
            this.grpOutputHDCP.TabIndex = 815;
            this.grpOutputHDCP.TabStop = false;
            this.grpOutputHDCP.Text = "HDCP出力";
            // 
            // RadioAuto
            // 
            this.RadioAuto.AutoSize = true;
            this.RadioAuto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RadioAuto.Location = new System.Drawing.Point(16, 29);
            this.RadioAuto.Name = "RadioAuto";
            this.RadioAuto.Size = new System.Drawing.Size(267, 28);
            this.RadioAuto.TabIndex = 17;
            this.RadioAuto.TabStop = true;
            this.RadioAuto.Text = "HDCPが付加された入力チャンネルを選択するまでは\r\nHDCP出力しない";
            this.RadioAuto.UseVisualStyleBackColor = true;
            this.RadioAuto.CheckedChanged += new System.EventHandler(this.RadioAuto_CheckedChanged);
            // 
            // RadioInputOnly
            // 
            this.RadioInputOnly.AutoSize = true;
            this.RadioInputOnly.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RadioInputOnly.Location = new System.Drawing.Point(16, 63);
            this.RadioInputOnly.Name = "RadioInputOnly";
            this.RadioInputOnly.Size = new System.Drawing.Size(237, 28);
            this.RadioInputOnly.TabIndex = 18;
            this.RadioInputOnly.TabStop = true;
            this.RadioInputOnly.Text = "入力信号にHDCPが付加されている場合のみ\r\nHDCP出力する";
            this.RadioInputOnly.UseVisualStyleBackColor = true;
            // 
            // Label11
            // 
            this.Label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label11.Location = new System.Drawing.Point(4, 215);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(110, 23);
            this.Label11.TabIndex = 814;
            this.Label11.Text = "垂直表示倍率";
            this.Label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NumSizeV
            // 
            this.NumSizeV.DecimalPlaces = 1;
            this.NumSizeV.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NumSizeV.Location = new System.Drawing.Point(118, 217);
            this.NumSizeV.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.NumSizeV.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.NumSizeV.Name = "NumSizeV";
            this.NumSizeV.Size = new System.Drawing.Size(61, 19);
            this.NumSizeV.TabIndex = 789;
            this.NumSizeV.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NumSizeV.ValueChanged += new System.EventHandler(this.NumSizeV_ValueChanged);
            // 
            // Label12
            // 
            this.Label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label12.Location = new System.Drawing.Point(6, 306);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(110, 23);
            this.Label12.TabIndex = 813;
            this.Label12.Text = "垂直表示位置";
            this.Label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label13
            // 
            this.Label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label13.Location = new System.Drawing.Point(185, 311);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(11, 12);
            this.Label13.TabIndex = 812;
            this.Label13.Text = "%";
            // 
            // NumPositionV
            // 
            this.NumPositionV.DecimalPlaces = 1;
            this.NumPositionV.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NumPositionV.Location = new System.Drawing.Point(118, 309);
            this.NumPositionV.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.NumPositionV.Minimum = new decimal(new int[] {
            400,
            0,
            0,
            -2147483648});
            this.NumPositionV.Name = "NumPositionV";
            this.NumPositionV.Size = new System.Drawing.Size(61, 19);
            this.NumPositionV.TabIndex = 791;
            this.NumPositionV.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NumPositionV.ValueChanged += new System.EventHandler(this.NumPositionV_ValueChanged);
            // 
            // Label14
            // 
            this.Label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label14.Location = new System.Drawing.Point(185, 219);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(11, 12);
            this.Label14.TabIndex = 811;
            this.Label14.Text = "%";
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label9.Location = new System.Drawing.Point(185, 173);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(11, 12);
            this.Label9.TabIndex = 810;
            this.Label9.Text = "%";
            // 
            // NumSizeH
            // 
            this.NumSizeH.DecimalPlaces = 1;
            this.NumSizeH.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NumSizeH.Location = new System.Drawing.Point(118, 171);
            this.NumSizeH.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.NumSizeH.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.NumSizeH.Name = "NumSizeH";
            this.NumSizeH.Size = new System.Drawing.Size(61, 19);
            this.NumSizeH.TabIndex = 788;
            this.NumSizeH.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NumSizeH.ValueChanged += new System.EventHandler(this.NumSizeH_ValueChanged);
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label7.Location = new System.Drawing.Point(185, 265);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(11, 12);
            this.Label7.TabIndex = 809;
            this.Label7.Text = "%";
            // 
            // Label8
            // 
            this.Label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label8.Location = new System.Drawing.Point(10, 253);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(106, 36);
            this.Label8.TabIndex = 808;
            this.Label8.Text = "水平表示位置";
            this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NumPositionH
            // 
            this.NumPositionH.DecimalPlaces = 1;
            this.NumPositionH.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NumPositionH.Location = new System.Drawing.Point(118, 263);
            this.NumPositionH.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.NumPositionH.Minimum = new decimal(new int[] {
            400,
            0,
            0,
            -2147483648});
            this.NumPositionH.Name = "NumPositionH";
            this.NumPositionH.Size = new System.Drawing.Size(61, 19);
            this.NumPositionH.TabIndex = 790;
            this.NumPositionH.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NumPositionH.ValueChanged += new System.EventHandler(this.NumPositionH_ValueChanged);
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label6.Location = new System.Drawing.Point(490, 170);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(11, 12);
            this.Label6.TabIndex = 807;
            this.Label6.Text = "%";
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label10.Location = new System.Drawing.Point(490, 210);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(11, 12);
            this.Label10.TabIndex = 806;
            this.Label10.Text = "%";
            // 
            // CmbFadeOutIn
            // 
            this.CmbFadeOutIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbFadeOutIn.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.CmbFadeOutIn.FormattingEnabled = true;
            this.CmbFadeOutIn.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.CmbFadeOutIn.Location = new System.Drawing.Point(423, 262);
            this.CmbFadeOutIn.Name = "CmbFadeOutIn";
            this.CmbFadeOutIn.Size = new System.Drawing.Size(61, 20);
            this.CmbFadeOutIn.TabIndex = 796;
            this.CmbFadeOutIn.SelectedIndexChanged += new System.EventHandler(this.CmbFadeOutIn_SelectedIndexChanged);
            // 
            // Label5
            // 
            this.Label5.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label5.Location = new System.Drawing.Point(269, 253);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(148, 36);
            this.Label5.TabIndex = 805;
            this.Label5.Text = "映像入力チャンネル\r\n切り換え効果";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label4
            // 
            this.Label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label4.Location = new System.Drawing.Point(299, 198);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(118, 36);
            this.Label4.TabIndex = 804;
            this.Label4.Text = "ブライトネス調整値";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NumBrightness
            // 
            this.NumBrightness.Location = new System.Drawing.Point(423, 208);
            this.NumBrightness.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.NumBrightness.Name = "NumBrightness";
            this.NumBrightness.Size = new System.Drawing.Size(61, 19);
            this.NumBrightness.TabIndex = 795;
            this.NumBrightness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumBrightness.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NumBrightness.ValueChanged += new System.EventHandler(this.NumBrightness_ValueChanged);
            // 
            // Label3
            // 
            this.Label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label3.Location = new System.Drawing.Point(299, 158);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(118, 36);
            this.Label3.TabIndex = 803;
            this.Label3.Text = "コントラスト調整値";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label2
            // 
            this.Label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label2.Location = new System.Drawing.Point(297, 21);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(120, 36);
            this.Label2.TabIndex = 802;
            this.Label2.Text = "ブランクカラー";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.btnMaskColor);
            this.GroupBox1.Controls.Add(this.picBlankColor);
            this.GroupBox1.Location = new System.Drawing.Point(421, 7);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(158, 60);
            this.GroupBox1.TabIndex = 792;
            this.GroupBox1.TabStop = false;
            // 
            // btnMaskColor
            // 
            this.btnMaskColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMaskColor.Location = new System.Drawing.Point(54, 22);
            this.btnMaskColor.Name = "btnMaskColor";
            this.btnMaskColor.Size = new System.Drawing.Size(90, 21);
            this.btnMaskColor.TabIndex = 6;
            this.btnMaskColor.Text = "Color Setting...";
            this.btnMaskColor.UseVisualStyleBackColor = true;
            this.btnMaskColor.Click += new System.EventHandler(this.btnMaskColor_Click);
            // 
            // picBlankColor
            // 
            this.picBlankColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBlankColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picBlankColor.Location = new System.Drawing.Point(12, 18);
            this.picBlankColor.Name = "picBlankColor";
            this.picBlankColor.Size = new System.Drawing.Size(36, 31);
            this.picBlankColor.TabIndex = 425;
            this.picBlankColor.TabStop = false;
            // 
            // numContrast
            // 
            this.numContrast.Location = new System.Drawing.Point(423, 168);
            this.numContrast.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numContrast.Name = "numContrast";
            this.numContrast.Size = new System.Drawing.Size(61, 19);
            this.numContrast.TabIndex = 794;
            this.numContrast.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numContrast.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numContrast.ValueChanged += new System.EventHandler(this.numContrast_ValueChanged);
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.btnBackColor);
            this.GroupBox3.Controls.Add(this.picBackgroundColor);
            this.GroupBox3.Location = new System.Drawing.Point(421, 88);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(158, 60);
            this.GroupBox3.TabIndex = 793;
            this.GroupBox3.TabStop = false;
            // 
            // btnBackColor
            // 
            this.btnBackColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBackColor.Location = new System.Drawing.Point(54, 22);
            this.btnBackColor.Name = "btnBackColor";
            this.btnBackColor.Size = new System.Drawing.Size(90, 21);
            this.btnBackColor.TabIndex = 7;
            this.btnBackColor.Text = "Color Setting...";
            this.btnBackColor.UseVisualStyleBackColor = true;
            this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
            // 
            // picBackgroundColor
            // 
            this.picBackgroundColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBackgroundColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picBackgroundColor.Location = new System.Drawing.Point(12, 18);
            this.picBackgroundColor.Name = "picBackgroundColor";
            this.picBackgroundColor.Size = new System.Drawing.Size(36, 31);
            this.picBackgroundColor.TabIndex = 425;
            this.picBackgroundColor.TabStop = false;
            // 
            // cmbResolution
            // 
            this.cmbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResolution.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbResolution.FormattingEnabled = true;
            this.cmbResolution.Items.AddRange(new object[] {
            "自動",
            "VGA @60 (640x480)",
            "SVGA @60 (800x600)",
            "XGA @60 (1024x768)",
            "WXGA @60 (1280x768)",
            "WXGA @60 (1280x800)",
            "Quad-VGA @60 (1280x960)",
            "SXGA @60 (1280x1024)",
            "WXGA @60 (1360x768)",
            "WXGA @60 (1366x768)",
            "SXGA+ @60 (1400x1050)",
            "WXGA+ @60 (1440x900)",
            "WXGA++ @60 (1600x900)",
            "UXGA @60 (1600x1200)",
            "WSXGA+ @60 (1680x1050)",
            "VESAHD @60 (1920x1080)",
            "WUXGA @60 (1920x1200)",
            "QWXGA @60 (2048x1152)",
            "480p @59.94 (720x480)",
            "576p @50 (720x576)",
            "720p @50 (1280x720)",
            "720p @59.94 (1280x720)",
            "1080i @50 (1920x1080)",
            "1080i @59.94 (1920x1080)",
            "1080p @50 (1920x1080)",
            "1080p @59.94 (1920x1080)"});
            this.cmbResolution.Location = new System.Drawing.Point(118, 31);
            this.cmbResolution.Name = "cmbResolution";
            this.cmbResolution.Size = new System.Drawing.Size(176, 20);
            this.cmbResolution.TabIndex = 785;
            this.cmbResolution.SelectedIndexChanged += new System.EventHandler(this.cmbResolution_SelectedIndexChanged);
            // 
            // Label20
            // 
            this.Label20.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label20.Location = new System.Drawing.Point(6, 32);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(108, 17);
            this.Label20.TabIndex = 798;
            this.Label20.Text = "出力解像度";
            this.Label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label19
            // 
            this.Label19.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label19.Location = new System.Drawing.Point(6, 73);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(108, 17);
            this.Label19.TabIndex = 799;
            this.Label19.Text = "シンク機器アスペクト比";
            this.Label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbAspect
            // 
            this.cmbAspect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAspect.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbAspect.FormattingEnabled = true;
            this.cmbAspect.Items.AddRange(new object[] {
            "出力解像度のアスペクト比で出力",
            "4:3",
            "5:3",
            "5:4",
            "16:9",
            "16:10"});
            this.cmbAspect.Location = new System.Drawing.Point(118, 72);
            this.cmbAspect.Name = "cmbAspect";
            this.cmbAspect.Size = new System.Drawing.Size(184, 20);
            this.cmbAspect.TabIndex = 786;
            this.cmbAspect.SelectedIndexChanged += new System.EventHandler(this.cmbAspect_SelectedIndexChanged);
            // 
            // Label1
            // 
            this.Label1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label1.Location = new System.Drawing.Point(4, 164);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(110, 30);
            this.Label1.TabIndex = 800;
            this.Label1.Text = "水平表示倍率";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPattern
            // 
            this.cmbPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPattern.FormattingEnabled = true;
            this.cmbPattern.Items.AddRange(new object[] {
            "Off",
            "V-Stripes",
            "Cross Hatch",
            "White Raster",
            "Red Raster",
            "Green Raster",
            "Blue Raster",
            "Color Bar",
            "16Step Gray",
            "256Step Gray"});
            this.cmbPattern.Location = new System.Drawing.Point(118, 113);
            this.cmbPattern.Name = "cmbPattern";
            this.cmbPattern.Size = new System.Drawing.Size(144, 20);
            this.cmbPattern.TabIndex = 787;
            this.cmbPattern.SelectedIndexChanged += new System.EventHandler(this.cmbPattern_SelectedIndexChanged);
            // 
            // Label101
            // 
            this.Label101.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label101.Location = new System.Drawing.Point(20, 113);
            this.Label101.Name = "Label101";
            this.Label101.Size = new System.Drawing.Size(94, 19);
            this.Label101.TabIndex = 797;
            this.Label101.Text = "テストパターン出力";
            this.Label101.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBackColor
            // 
            this.lblBackColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBackColor.Location = new System.Drawing.Point(311, 102);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(106, 36);
            this.lblBackColor.TabIndex = 801;
            this.lblBackColor.Text = "バックグラウンド";
            this.lblBackColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FDXOutputTimingPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpOutputHDCP);
            this.Controls.Add(this.Label11);
            this.Controls.Add(this.NumSizeV);
            this.Controls.Add(this.Label12);
            this.Controls.Add(this.Label13);
            this.Controls.Add(this.NumPositionV);
            this.Controls.Add(this.Label14);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.NumSizeH);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.Label8);
            this.Controls.Add(this.NumPositionH);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.CmbFadeOutIn);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.NumBrightness);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.numContrast);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.cmbResolution);
            this.Controls.Add(this.Label20);
            this.Controls.Add(this.Label19);
            this.Controls.Add(this.cmbAspect);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.cmbPattern);
            this.Controls.Add(this.Label101);
            this.Controls.Add(this.lblBackColor);
            this.Name = "FDXOutputTimingPanel";
            this.Size = new System.Drawing.Size(675, 466);
            this.Load += new System.EventHandler(this.PanelOutputTiming_Load);
            this.grpOutputHDCP.ResumeLayout(false);
            this.grpOutputHDCP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumSizeV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumPositionV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumSizeH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumPositionH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumBrightness)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBlankColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numContrast)).EndInit();
            this.GroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBackgroundColor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private GroupBox grpOutputHDCP;
        internal RadioButton RadioAuto;
        internal RadioButton RadioInputOnly;
        internal Label Label11;
        internal NumericUpDown NumSizeV;
        internal Label Label12;
        internal Label Label13;
        internal NumericUpDown NumPositionV;
        internal Label Label14;
        internal Label Label9;
        internal NumericUpDown NumSizeH;
        internal Label Label7;
        internal Label Label8;
        internal NumericUpDown NumPositionH;
        internal Label Label6;
        internal Label Label10;
        internal ComboBox CmbFadeOutIn;
        internal Label Label5;
        internal Label Label4;
        internal NumericUpDown NumBrightness;
        internal Label Label3;
        internal Label Label2;
        internal GroupBox GroupBox1;
        internal Button btnMaskColor;
        internal PictureBox picBlankColor;
        internal NumericUpDown numContrast;
        internal GroupBox GroupBox3;
        internal Button btnBackColor;
        internal PictureBox picBackgroundColor;
        internal ComboBox cmbResolution;
        internal Label Label20;
        internal Label Label19;
        internal ComboBox cmbAspect;
        internal Label Label1;
        internal ComboBox cmbPattern;
        internal Label Label101;
        internal Label lblBackColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
