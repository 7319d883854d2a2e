namespace BRIVIRIO.LANLARELSeries
{
    partial class InputTimingPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputTimingPanel));
            this.lblInputVSizeLine = new System.Windows.Forms.Label();
            this.lblInputVPositionLine = new System.Windows.Forms.Label();
            this.lblHSizeDot = new System.Windows.Forms.Label();
            this.lblInputSaturationPercent = new System.Windows.Forms.Label();
            this.NumSaturation = new System.Windows.Forms.NumericUpDown();
            this.lblInputSaturation = new System.Windows.Forms.Label();
            this.lblInputHueAngle = new System.Windows.Forms.Label();
            this.NumHue = new System.Windows.Forms.NumericUpDown();
            this.lblInputHue = new System.Windows.Forms.Label();
            this.NumFilter = new System.Windows.Forms.NumericUpDown();
            this.lblInputFilter = new System.Windows.Forms.Label();
            this.NumGamma = new System.Windows.Forms.NumericUpDown();
            this.lblInputGamma = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.NumBrightness = new System.Windows.Forms.NumericUpDown();
            this.lblInputBrightness = new System.Windows.Forms.Label();
            this.cmbAspect = new System.Windows.Forms.ComboBox();
            this.lblVideoAspect = new System.Windows.Forms.Label();
            this.lblInputHPositionDot = new System.Windows.Forms.Label();
            this.NumVSize = new System.Windows.Forms.NumericUpDown();
            this.lblInputVSize = new System.Windows.Forms.Label();
            this.NumVPosition = new System.Windows.Forms.NumericUpDown();
            this.lblInputVPosition = new System.Windows.Forms.Label();
            this.NumHSize = new System.Windows.Forms.NumericUpDown();
            this.lblInputHSize = new System.Windows.Forms.Label();
            this.numHPosition = new System.Windows.Forms.NumericUpDown();
            this.lblInputHPosition = new System.Windows.Forms.Label();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.lblContrastBluePercent = new System.Windows.Forms.Label();
            this.lblContrastGreenPercent = new System.Windows.Forms.Label();
            this.lblB = new System.Windows.Forms.Label();
            this.NumB = new System.Windows.Forms.NumericUpDown();
            this.lblG = new System.Windows.Forms.Label();
            this.NumG = new System.Windows.Forms.NumericUpDown();
            this.lblContrastRedPercent = new System.Windows.Forms.Label();
            this.NumR = new System.Windows.Forms.NumericUpDown();
            this.lblR = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.NumSaturation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumHue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumGamma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumVSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumVPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumHSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHPosition)).BeginInit();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumR)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInputVSizeLine
            // 
            resources.ApplyResources(this.lblInputVSizeLine, "lblInputVSizeLine");
            this.lblInputVSizeLine.Name = "lblInputVSizeLine";
            // 
            // lblInputVPositionLine
            // 
            resources.ApplyResources(this.lblInputVPositionLine, "lblInputVPositionLine");
            this.lblInputVPositionLine.Name = "lblInputVPositionLine";
            // 
            // lblHSizeDot
            // 
            resources.ApplyResources(this.lblHSizeDot, "lblHSizeDot");
            this.lblHSizeDot.Name = "lblHSizeDot";
            // 
            // lblInputSaturationPercent
            // 
            resources.ApplyResources(this.lblInputSaturationPercent, "lblInputSaturationPercent");
            this.lblInputSaturationPercent.Name = "lblInputSaturationPercent";
            // 
            // NumSaturation
            // 
            resources.ApplyResources(this.NumSaturation, "NumSaturation");
            this.NumSaturation.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.NumSaturation.Name = "NumSaturation";
            this.NumSaturation.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NumSaturation.ValueChanged += new System.EventHandler(this.NumSaturation_ValueChanged);
            // 
            // lblInputSaturation
            // 
            resources.ApplyResources(this.lblInputSaturation, "lblInputSaturation");
            this.lblInputSaturation.Name = "lblInputSaturation";
            // 
            // lblInputHueAngle
            // 
            resources.ApplyResources(this.lblInputHueAngle, "lblInputHueAngle");
            this.lblInputHueAngle.Name = "lblInputHueAngle";
            // 
            // NumHue
            // 
            resources.ApplyResources(this.NumHue, "NumHue");
            this.NumHue.Maximum = new decimal(new int[] {
            359,
            0,
            0,
            0});
            this.NumHue.Name = "NumHue";
            this.NumHue.ValueChanged += new System.EventHandler(this.NumHue_ValueChanged);
            // 
            // lblInputHue
            // 
            resources.ApplyResources(this.lblInputHue, "lblInputHue");
            this.lblInputHue.Name = "lblInputHue";
            // 
            // NumFilter
            // 
            resources.ApplyResources(this.NumFilter, "NumFilter");
            this.NumFilter.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.NumFilter.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
            this.NumFilter.Name = "NumFilter";
            this.NumFilter.ValueChanged += new System.EventHandler(this.NumFilter_ValueChanged);
            // 
            // lblInputFilter
            // 
            resources.ApplyResources(this.lblInputFilter, "lblInputFilter");
            this.lblInputFilter.Name = "lblInputFilter";
            // 
            // NumGamma
            // 
            this.NumGamma.DecimalPlaces = 1;
            this.NumGamma.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.NumGamma, "NumGamma");
            this.NumGamma.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.NumGamma.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NumGamma.Name = "NumGamma";
            this.NumGamma.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumGamma.ValueChanged += new System.EventHandler(this.NumGamma_ValueChanged);
            // 
            // lblInputGamma
            // 
            resources.ApplyResources(this.lblInputGamma, "lblInputGamma");
            this.lblInputGamma.Name = "lblInputGamma";
            // 
            // Label10
            // 
            resources.ApplyResources(this.Label10, "Label10");
            this.Label10.Name = "Label10";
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
            this.NumBrightness.ValueChanged += new System.EventHandler(this.NumBrightness_ValueChanged);
            // 
            // lblInputBrightness
            // 
            resources.ApplyResources(this.lblInputBrightness, "lblInputBrightness");
            this.lblInputBrightness.Name = "lblInputBrightness";
            // 
            // cmbAspect
            // 
            this.cmbAspect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAspect.FormattingEnabled = true;
            this.cmbAspect.Items.AddRange(new object[] {
            resources.GetString("cmbAspect.Items"),
            resources.GetString("cmbAspect.Items1"),
            resources.GetString("cmbAspect.Items2"),
            resources.GetString("cmbAspect.Items3"),
            resources.GetString("cmbAspect.Items4"),
            resources.GetString("cmbAspect.Items5"),
            resources.GetString("cmbAspect.Items6"),
            resources.GetString("cmbAspect.Items7")});
            resources.ApplyResources(this.cmbAspect, "cmbAspect");
            this.cmbAspect.Name = "cmbAspect";
            this.cmbAspect.SelectedIndexChanged += new System.EventHandler(this.cmbAspect_SelectedIndexChanged);
            // 
            // lblVideoAspect
            // 
            resources.ApplyResources(this.lblVideoAspect, "lblVideoAspect");
            this.lblVideoAspect.Name = "lblVideoAspect";
            // 
            // lblInputHPositionDot
            // 
            resources.ApplyResources(this.lblInputHPositionDot, "lblInputHPositionDot");
            this.lblInputHPositionDot.Name = "lblInputHPositionDot";
            // 
            // NumVSize
            // 
            resources.ApplyResources(this.NumVSize, "NumVSize");
            this.NumVSize.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.NumVSize.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            -2147483648});
            this.NumVSize.Name = "NumVSize";
            this.NumVSize.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.NumVSize.ValueChanged += new System.EventHandler(this.NumVSize_ValueChanged);
            // 
            // lblInputVSize
            // 
            resources.ApplyResources(this.lblInputVSize, "lblInputVSize");
            this.lblInputVSize.Name = "lblInputVSize";
            // 
            // NumVPosition
            // 
            resources.ApplyResources(this.NumVPosition, "NumVPosition");
            this.NumVPosition.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.NumVPosition.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            -2147483648});
            this.NumVPosition.Name = "NumVPosition";
            this.NumVPosition.ValueChanged += new System.EventHandler(this.NumVPosition_ValueChanged);
            // 
            // lblInputVPosition
            // 
            resources.ApplyResources(this.lblInputVPosition, "lblInputVPosition");
            this.lblInputVPosition.Name = "lblInputVPosition";
            // 
            // NumHSize
            // 
            resources.ApplyResources(this.NumHSize, "NumHSize");
            this.NumHSize.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.NumHSize.Name = "NumHSize";
            this.NumHSize.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NumHSize.ValueChanged += new System.EventHandler(this.NumHSize_ValueChanged);
            // 
            // lblInputHSize
            // 
            resources.ApplyResources(this.lblInputHSize, "lblInputHSize");
            this.lblInputHSize.Name = "lblInputHSize";
            // 
            // numHPosition
            // 
            resources.ApplyResources(this.numHPosition, "numHPosition");
            this.numHPosition.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numHPosition.Name = "numHPosition";
            this.numHPosition.ValueChanged += new System.EventHandler(this.numHPosition_ValueChanged);
            // 
            // lblInputHPosition
            // 
            resources.ApplyResources(this.lblInputHPosition, "lblInputHPosition");
            this.lblInputHPosition.Name = "lblInputHPosition";
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.lblContrastBluePercent);
            this.GroupBox1.Controls.Add(this.lblContrastGreenPercent);
            this.GroupBox1.Controls.Add(this.lblB);
            this.GroupBox1.Controls.Add(this.NumB);
            this.GroupBox1.Controls.Add(this.lblG);
            this.GroupBox1.Controls.Add(this.NumG);
            this.GroupBox1.Controls.Add(this.lblContrastRedPercent);
            this.GroupBox1.Controls.Add(this.NumR);
            this.GroupBox1.Controls.Add(this.lblR);
            resources.ApplyResources(this.GroupBox1, "GroupBox1");
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.TabStop = false;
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
            this.NumB.ValueChanged += new System.EventHandler(this.NumB_ValueChanged);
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
            this.NumG.ValueChanged += new System.EventHandler(this.NumG_ValueChanged);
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
            this.NumR.ValueChanged += new System.EventHandler(this.NumR_ValueChanged);
            // 
            // lblR
            // 
            resources.ApplyResources(this.lblR, "lblR");
            this.lblR.Name = "lblR";
            // 
            // InputTimingPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblInputVSizeLine);
            this.Controls.Add(this.lblInputVPositionLine);
            this.Controls.Add(this.lblHSizeDot);
            this.Controls.Add(this.lblInputSaturationPercent);
            this.Controls.Add(this.NumSaturation);
            this.Controls.Add(this.lblInputSaturation);
            this.Controls.Add(this.lblInputHueAngle);
            this.Controls.Add(this.NumHue);
            this.Controls.Add(this.lblInputHue);
            this.Controls.Add(this.NumFilter);
            this.Controls.Add(this.lblInputFilter);
            this.Controls.Add(this.NumGamma);
            this.Controls.Add(this.lblInputGamma);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.NumBrightness);
            this.Controls.Add(this.lblInputBrightness);
            this.Controls.Add(this.cmbAspect);
            this.Controls.Add(this.lblVideoAspect);
            this.Controls.Add(this.lblInputHPositionDot);
            this.Controls.Add(this.NumVSize);
            this.Controls.Add(this.lblInputVSize);
            this.Controls.Add(this.NumVPosition);
            this.Controls.Add(this.lblInputVPosition);
            this.Controls.Add(this.NumHSize);
            this.Controls.Add(this.lblInputHSize);
            this.Controls.Add(this.numHPosition);
            this.Controls.Add(this.lblInputHPosition);
            this.Controls.Add(this.GroupBox1);
            this.Name = "InputTimingPanel";
            this.Load += new System.EventHandler(this.InputTimingPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NumSaturation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumHue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumGamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumVSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumVPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumHSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHPosition)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Label lblInputVSizeLine;
        internal System.Windows.Forms.Label lblInputVPositionLine;
        internal System.Windows.Forms.Label lblHSizeDot;
        internal System.Windows.Forms.Label lblInputSaturationPercent;
        internal System.Windows.Forms.NumericUpDown NumSaturation;
        internal System.Windows.Forms.Label lblInputSaturation;
        internal System.Windows.Forms.Label lblInputHueAngle;
        internal System.Windows.Forms.NumericUpDown NumHue;
        internal System.Windows.Forms.Label lblInputHue;
        internal System.Windows.Forms.NumericUpDown NumFilter;
        internal System.Windows.Forms.Label lblInputFilter;
        internal System.Windows.Forms.NumericUpDown NumGamma;
        internal System.Windows.Forms.Label lblInputGamma;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.NumericUpDown NumBrightness;
        internal System.Windows.Forms.Label lblInputBrightness;
        internal System.Windows.Forms.ComboBox cmbAspect;
        internal System.Windows.Forms.Label lblVideoAspect;
        internal System.Windows.Forms.Label lblInputHPositionDot;
        internal System.Windows.Forms.NumericUpDown NumVSize;
        internal System.Windows.Forms.Label lblInputVSize;
        internal System.Windows.Forms.NumericUpDown NumVPosition;
        internal System.Windows.Forms.Label lblInputVPosition;
        internal System.Windows.Forms.NumericUpDown NumHSize;
        internal System.Windows.Forms.Label lblInputHSize;
        internal System.Windows.Forms.NumericUpDown numHPosition;
        internal System.Windows.Forms.Label lblInputHPosition;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.Label lblContrastBluePercent;
        internal System.Windows.Forms.Label lblContrastGreenPercent;
        internal System.Windows.Forms.Label lblB;
        internal System.Windows.Forms.NumericUpDown NumB;
        internal System.Windows.Forms.Label lblG;
        internal System.Windows.Forms.NumericUpDown NumG;
        internal System.Windows.Forms.Label lblContrastRedPercent;
        internal System.Windows.Forms.NumericUpDown NumR;
        internal System.Windows.Forms.Label lblR;
    }
}
