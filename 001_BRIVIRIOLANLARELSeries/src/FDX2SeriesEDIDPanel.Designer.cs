namespace BRIVIRIO.LANLARELSeries
{
    partial class FDX2SeriesEDIDPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDX2SeriesEDIDPanel));
            this.GroupBox10 = new System.Windows.Forms.GroupBox();
            this.cmbFreq7 = new System.Windows.Forms.ComboBox();
            this.cmbFreq6 = new System.Windows.Forms.ComboBox();
            this.cmbFreq5 = new System.Windows.Forms.ComboBox();
            this.cmbFreq4 = new System.Windows.Forms.ComboBox();
            this.cmbFreq3 = new System.Windows.Forms.ComboBox();
            this.cmbFreq2 = new System.Windows.Forms.ComboBox();
            this.cmbFreq1 = new System.Windows.Forms.ComboBox();
            this.btnRegAudio1 = new System.Windows.Forms.Button();
            this.Label36 = new System.Windows.Forms.Label();
            this.Label37 = new System.Windows.Forms.Label();
            this.Label197 = new System.Windows.Forms.Label();
            this.Label198 = new System.Windows.Forms.Label();
            this.Label199 = new System.Windows.Forms.Label();
            this.Label200 = new System.Windows.Forms.Label();
            this.Label201 = new System.Windows.Forms.Label();
            this.Label202 = new System.Windows.Forms.Label();
            this.Label203 = new System.Windows.Forms.Label();
            this.Label204 = new System.Windows.Forms.Label();
            this.Label205 = new System.Windows.Forms.Label();
            this.Label206 = new System.Windows.Forms.Label();
            this.Label207 = new System.Windows.Forms.Label();
            this.Label208 = new System.Windows.Forms.Label();
            this.Label209 = new System.Windows.Forms.Label();
            this.Label210 = new System.Windows.Forms.Label();
            this.Label211 = new System.Windows.Forms.Label();
            this.Label212 = new System.Windows.Forms.Label();
            this.Label213 = new System.Windows.Forms.Label();
            this.Label214 = new System.Windows.Forms.Label();
            this.Label215 = new System.Windows.Forms.Label();
            this.cmbFrameRate = new System.Windows.Forms.ComboBox();
            this.lblFrameRate = new System.Windows.Forms.Label();
            this.cmbEDIDSelection = new System.Windows.Forms.ComboBox();
            this.lblEDIDSelection = new System.Windows.Forms.Label();
            this.cmbResolution = new System.Windows.Forms.ComboBox();
            this.lblResolution = new System.Windows.Forms.Label();
            this.cmbDeepColor = new System.Windows.Forms.ComboBox();
            this.lblDeepColor = new System.Windows.Forms.Label();
            this.cmbSpeaker = new System.Windows.Forms.ComboBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.GroupBox10.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox10
            // 
            resources.ApplyResources(this.GroupBox10, "GroupBox10");
            this.GroupBox10.Controls.Add(this.cmbFreq7);
            this.GroupBox10.Controls.Add(this.cmbFreq6);
            this.GroupBox10.Controls.Add(this.cmbFreq5);
            this.GroupBox10.Controls.Add(this.cmbFreq4);
            this.GroupBox10.Controls.Add(this.cmbFreq3);
            this.GroupBox10.Controls.Add(this.cmbFreq2);
            this.GroupBox10.Controls.Add(this.cmbFreq1);
            this.GroupBox10.Controls.Add(this.btnRegAudio1);
            this.GroupBox10.Controls.Add(this.Label36);
            this.GroupBox10.Controls.Add(this.Label37);
            this.GroupBox10.Controls.Add(this.Label197);
            this.GroupBox10.Controls.Add(this.Label198);
            this.GroupBox10.Controls.Add(this.Label199);
            this.GroupBox10.Controls.Add(this.Label200);
            this.GroupBox10.Controls.Add(this.Label201);
            this.GroupBox10.Controls.Add(this.Label202);
            this.GroupBox10.Controls.Add(this.Label203);
            this.GroupBox10.Controls.Add(this.Label204);
            this.GroupBox10.Controls.Add(this.Label205);
            this.GroupBox10.Controls.Add(this.Label206);
            this.GroupBox10.Controls.Add(this.Label207);
            this.GroupBox10.Controls.Add(this.Label208);
            this.GroupBox10.Controls.Add(this.Label209);
            this.GroupBox10.Controls.Add(this.Label210);
            this.GroupBox10.Controls.Add(this.Label211);
            this.GroupBox10.Controls.Add(this.Label212);
            this.GroupBox10.Controls.Add(this.Label213);
            this.GroupBox10.Controls.Add(this.Label214);
            this.GroupBox10.Controls.Add(this.Label215);
            this.GroupBox10.Name = "GroupBox10";
            this.GroupBox10.TabStop = false;
            // 
            // cmbFreq7
            // 
            resources.ApplyResources(this.cmbFreq7, "cmbFreq7");
            this.cmbFreq7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFreq7.FormattingEnabled = true;
            this.cmbFreq7.Items.AddRange(new object[] {
            resources.GetString("cmbFreq7.Items"),
            resources.GetString("cmbFreq7.Items1"),
            resources.GetString("cmbFreq7.Items2"),
            resources.GetString("cmbFreq7.Items3"),
            resources.GetString("cmbFreq7.Items4"),
            resources.GetString("cmbFreq7.Items5"),
            resources.GetString("cmbFreq7.Items6")});
            this.cmbFreq7.Name = "cmbFreq7";
            // 
            // cmbFreq6
            // 
            resources.ApplyResources(this.cmbFreq6, "cmbFreq6");
            this.cmbFreq6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFreq6.FormattingEnabled = true;
            this.cmbFreq6.Items.AddRange(new object[] {
            resources.GetString("cmbFreq6.Items"),
            resources.GetString("cmbFreq6.Items1"),
            resources.GetString("cmbFreq6.Items2"),
            resources.GetString("cmbFreq6.Items3"),
            resources.GetString("cmbFreq6.Items4"),
            resources.GetString("cmbFreq6.Items5"),
            resources.GetString("cmbFreq6.Items6")});
            this.cmbFreq6.Name = "cmbFreq6";
            // 
            // cmbFreq5
            // 
            resources.ApplyResources(this.cmbFreq5, "cmbFreq5");
            this.cmbFreq5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFreq5.FormattingEnabled = true;
            this.cmbFreq5.Items.AddRange(new object[] {
            resources.GetString("cmbFreq5.Items"),
            resources.GetString("cmbFreq5.Items1"),
            resources.GetString("cmbFreq5.Items2"),
            resources.GetString("cmbFreq5.Items3"),
            resources.GetString("cmbFreq5.Items4")});
            this.cmbFreq5.Name = "cmbFreq5";
            // 
            // cmbFreq4
            // 
            resources.ApplyResources(this.cmbFreq4, "cmbFreq4");
            this.cmbFreq4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFreq4.FormattingEnabled = true;
            this.cmbFreq4.Items.AddRange(new object[] {
            resources.GetString("cmbFreq4.Items"),
            resources.GetString("cmbFreq4.Items1"),
            resources.GetString("cmbFreq4.Items2"),
            resources.GetString("cmbFreq4.Items3")});
            this.cmbFreq4.Name = "cmbFreq4";
            // 
            // cmbFreq3
            // 
            resources.ApplyResources(this.cmbFreq3, "cmbFreq3");
            this.cmbFreq3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFreq3.FormattingEnabled = true;
            this.cmbFreq3.Items.AddRange(new object[] {
            resources.GetString("cmbFreq3.Items"),
            resources.GetString("cmbFreq3.Items1"),
            resources.GetString("cmbFreq3.Items2"),
            resources.GetString("cmbFreq3.Items3"),
            resources.GetString("cmbFreq3.Items4"),
            resources.GetString("cmbFreq3.Items5")});
            this.cmbFreq3.Name = "cmbFreq3";
            // 
            // cmbFreq2
            // 
            resources.ApplyResources(this.cmbFreq2, "cmbFreq2");
            this.cmbFreq2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFreq2.FormattingEnabled = true;
            this.cmbFreq2.Items.AddRange(new object[] {
            resources.GetString("cmbFreq2.Items"),
            resources.GetString("cmbFreq2.Items1"),
            resources.GetString("cmbFreq2.Items2"),
            resources.GetString("cmbFreq2.Items3")});
            this.cmbFreq2.Name = "cmbFreq2";
            // 
            // cmbFreq1
            // 
            resources.ApplyResources(this.cmbFreq1, "cmbFreq1");
            this.cmbFreq1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFreq1.FormattingEnabled = true;
            this.cmbFreq1.Items.AddRange(new object[] {
            resources.GetString("cmbFreq1.Items"),
            resources.GetString("cmbFreq1.Items1"),
            resources.GetString("cmbFreq1.Items2"),
            resources.GetString("cmbFreq1.Items3"),
            resources.GetString("cmbFreq1.Items4"),
            resources.GetString("cmbFreq1.Items5")});
            this.cmbFreq1.Name = "cmbFreq1";
            // 
            // btnRegAudio1
            // 
            resources.ApplyResources(this.btnRegAudio1, "btnRegAudio1");
            this.btnRegAudio1.Name = "btnRegAudio1";
            this.btnRegAudio1.UseVisualStyleBackColor = true;
            this.btnRegAudio1.Click += new System.EventHandler(this.btnRegAudio1_Click);
            // 
            // Label36
            // 
            resources.ApplyResources(this.Label36, "Label36");
            this.Label36.Name = "Label36";
            // 
            // Label37
            // 
            resources.ApplyResources(this.Label37, "Label37");
            this.Label37.Name = "Label37";
            // 
            // Label197
            // 
            resources.ApplyResources(this.Label197, "Label197");
            this.Label197.Name = "Label197";
            // 
            // Label198
            // 
            resources.ApplyResources(this.Label198, "Label198");
            this.Label198.Name = "Label198";
            // 
            // Label199
            // 
            resources.ApplyResources(this.Label199, "Label199");
            this.Label199.Name = "Label199";
            // 
            // Label200
            // 
            resources.ApplyResources(this.Label200, "Label200");
            this.Label200.Name = "Label200";
            // 
            // Label201
            // 
            resources.ApplyResources(this.Label201, "Label201");
            this.Label201.Name = "Label201";
            // 
            // Label202
            // 
            resources.ApplyResources(this.Label202, "Label202");
            this.Label202.Name = "Label202";
            // 
            // Label203
            // 
            resources.ApplyResources(this.Label203, "Label203");
            this.Label203.Name = "Label203";
            // 
            // Label204
            // 
            resources.ApplyResources(this.Label204, "Label204");
            this.Label204.Name = "Label204";
            // 
            // Label205
            // 
            resources.ApplyResources(this.Label205, "Label205");
            this.Label205.Name = "Label205";
            // 
            // Label206
            // 
            resources.ApplyResources(this.Label206, "Label206");
            this.Label206.Name = "Label206";
            // 
            // Label207
            // 
            resources.ApplyResources(this.Label207, "Label207");
            this.Label207.Name = "Label207";
            // 
            // Label208
            // 
            resources.ApplyResources(this.Label208, "Label208");
            this.Label208.Name = "Label208";
            // 
            // Label209
            // 
            resources.ApplyResources(this.Label209, "Label209");
            this.Label209.Name = "Label209";
            // 
            // Label210
            // 
            resources.ApplyResources(this.Label210, "Label210");
            this.Label210.Name = "Label210";
            // 
            // Label211
            // 
            resources.ApplyResources(this.Label211, "Label211");
            this.Label211.Name = "Label211";
            // 
            // Label212
            // 
            resources.ApplyResources(this.Label212, "Label212");
            this.Label212.Name = "Label212";
            // 
            // Label213
            // 
            resources.ApplyResources(this.Label213, "Label213");
            this.Label213.Name = "Label213";
            // 
            // Label214
            // 
            resources.ApplyResources(this.Label214, "Label214");
            this.Label214.Name = "Label214";
            // 
            // Label215
            // 
            resources.ApplyResources(this.Label215, "Label215");
            this.Label215.Name = "Label215";
            // 
            // cmbFrameRate
            // 
            resources.ApplyResources(this.cmbFrameRate, "cmbFrameRate");
            this.cmbFrameRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFrameRate.FormattingEnabled = true;
            this.cmbFrameRate.Items.AddRange(new object[] {
            resources.GetString("cmbFrameRate.Items"),
            resources.GetString("cmbFrameRate.Items1")});
            this.cmbFrameRate.Name = "cmbFrameRate";
            // 
            // lblFrameRate
            // 
            resources.ApplyResources(this.lblFrameRate, "lblFrameRate");
            this.lblFrameRate.Name = "lblFrameRate";
            // 
            // cmbEDIDSelection
            // 
            resources.ApplyResources(this.cmbEDIDSelection, "cmbEDIDSelection");
            this.cmbEDIDSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEDIDSelection.FormattingEnabled = true;
            this.cmbEDIDSelection.Items.AddRange(new object[] {
            resources.GetString("cmbEDIDSelection.Items"),
            resources.GetString("cmbEDIDSelection.Items1"),
            resources.GetString("cmbEDIDSelection.Items2"),
            resources.GetString("cmbEDIDSelection.Items3"),
            resources.GetString("cmbEDIDSelection.Items4"),
            resources.GetString("cmbEDIDSelection.Items5"),
            resources.GetString("cmbEDIDSelection.Items6"),
            resources.GetString("cmbEDIDSelection.Items7"),
            resources.GetString("cmbEDIDSelection.Items8"),
            resources.GetString("cmbEDIDSelection.Items9"),
            resources.GetString("cmbEDIDSelection.Items10"),
            resources.GetString("cmbEDIDSelection.Items11"),
            resources.GetString("cmbEDIDSelection.Items12"),
            resources.GetString("cmbEDIDSelection.Items13"),
            resources.GetString("cmbEDIDSelection.Items14"),
            resources.GetString("cmbEDIDSelection.Items15")});
            this.cmbEDIDSelection.Name = "cmbEDIDSelection";
            // 
            // lblEDIDSelection
            // 
            resources.ApplyResources(this.lblEDIDSelection, "lblEDIDSelection");
            this.lblEDIDSelection.Name = "lblEDIDSelection";
            // 
            // cmbResolution
            // 
            resources.ApplyResources(this.cmbResolution, "cmbResolution");
            this.cmbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            resources.GetString("cmbResolution.Items25"),
            resources.GetString("cmbResolution.Items26"),
            resources.GetString("cmbResolution.Items27"),
            resources.GetString("cmbResolution.Items28"),
            resources.GetString("cmbResolution.Items29"),
            resources.GetString("cmbResolution.Items30"),
            resources.GetString("cmbResolution.Items31"),
            resources.GetString("cmbResolution.Items32")});
            this.cmbResolution.Name = "cmbResolution";
            // 
            // lblResolution
            // 
            resources.ApplyResources(this.lblResolution, "lblResolution");
            this.lblResolution.Name = "lblResolution";
            // 
            // cmbDeepColor
            // 
            resources.ApplyResources(this.cmbDeepColor, "cmbDeepColor");
            this.cmbDeepColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeepColor.FormattingEnabled = true;
            this.cmbDeepColor.Items.AddRange(new object[] {
            resources.GetString("cmbDeepColor.Items"),
            resources.GetString("cmbDeepColor.Items1"),
            resources.GetString("cmbDeepColor.Items2")});
            this.cmbDeepColor.Name = "cmbDeepColor";
            // 
            // lblDeepColor
            // 
            resources.ApplyResources(this.lblDeepColor, "lblDeepColor");
            this.lblDeepColor.Name = "lblDeepColor";
            // 
            // cmbSpeaker
            // 
            resources.ApplyResources(this.cmbSpeaker, "cmbSpeaker");
            this.cmbSpeaker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeaker.FormattingEnabled = true;
            this.cmbSpeaker.Items.AddRange(new object[] {
            resources.GetString("cmbSpeaker.Items"),
            resources.GetString("cmbSpeaker.Items1"),
            resources.GetString("cmbSpeaker.Items2"),
            resources.GetString("cmbSpeaker.Items3")});
            this.cmbSpeaker.Name = "cmbSpeaker";
            // 
            // Label5
            // 
            resources.ApplyResources(this.Label5, "Label5");
            this.Label5.Name = "Label5";
            // 
            // FDX2SeriesEDIDPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbSpeaker);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.cmbFrameRate);
            this.Controls.Add(this.lblFrameRate);
            this.Controls.Add(this.cmbEDIDSelection);
            this.Controls.Add(this.lblEDIDSelection);
            this.Controls.Add(this.cmbResolution);
            this.Controls.Add(this.lblResolution);
            this.Controls.Add(this.cmbDeepColor);
            this.Controls.Add(this.lblDeepColor);
            this.Controls.Add(this.GroupBox10);
            this.Name = "FDX2SeriesEDIDPanel";
            this.Load += new System.EventHandler(this.EDIDPanel_Load);
            this.GroupBox10.ResumeLayout(false);
            this.GroupBox10.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.GroupBox GroupBox10;
        internal System.Windows.Forms.ComboBox cmbFreq7;
        internal System.Windows.Forms.ComboBox cmbFreq6;
        internal System.Windows.Forms.ComboBox cmbFreq5;
        internal System.Windows.Forms.ComboBox cmbFreq4;
        internal System.Windows.Forms.ComboBox cmbFreq3;
        internal System.Windows.Forms.ComboBox cmbFreq2;
        internal System.Windows.Forms.ComboBox cmbFreq1;
        internal System.Windows.Forms.Button btnRegAudio1;
        internal System.Windows.Forms.Label Label36;
        internal System.Windows.Forms.Label Label37;
        internal System.Windows.Forms.Label Label197;
        internal System.Windows.Forms.Label Label198;
        internal System.Windows.Forms.Label Label199;
        internal System.Windows.Forms.Label Label200;
        internal System.Windows.Forms.Label Label201;
        internal System.Windows.Forms.Label Label202;
        internal System.Windows.Forms.Label Label203;
        internal System.Windows.Forms.Label Label204;
        internal System.Windows.Forms.Label Label205;
        internal System.Windows.Forms.Label Label206;
        internal System.Windows.Forms.Label Label207;
        internal System.Windows.Forms.Label Label208;
        internal System.Windows.Forms.Label Label209;
        internal System.Windows.Forms.Label Label210;
        internal System.Windows.Forms.Label Label211;
        internal System.Windows.Forms.Label Label212;
        internal System.Windows.Forms.Label Label213;
        internal System.Windows.Forms.Label Label214;
        internal System.Windows.Forms.Label Label215;
        internal System.Windows.Forms.ComboBox cmbFrameRate;
        internal System.Windows.Forms.Label lblFrameRate;
        internal System.Windows.Forms.ComboBox cmbEDIDSelection;
        internal System.Windows.Forms.Label lblEDIDSelection;
        internal System.Windows.Forms.ComboBox cmbResolution;
        internal System.Windows.Forms.Label lblResolution;
        internal System.Windows.Forms.ComboBox cmbDeepColor;
        internal System.Windows.Forms.Label lblDeepColor;
        internal System.Windows.Forms.ComboBox cmbSpeaker;
        internal System.Windows.Forms.Label Label5;
    }
}
