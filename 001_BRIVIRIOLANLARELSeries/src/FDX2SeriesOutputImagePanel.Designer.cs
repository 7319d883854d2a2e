namespace BRIVIRIO.LANLARELSeries
{
    partial class FDX2SeriesOutputImagePanel
    {
		private System.ComponentModel.IContainer components = null;
		internal System.Windows.Forms.GroupBox GroupBox3;
		internal System.Windows.Forms.Button btnBackgroundColor;
		internal System.Windows.Forms.PictureBox picBackgroundColor;
		internal System.Windows.Forms.ComboBox cmbResolution;
		internal System.Windows.Forms.Label lblOutputResolution;
		internal System.Windows.Forms.Label lblOutputAspect;
		internal System.Windows.Forms.ComboBox cmbAspect;
		internal System.Windows.Forms.ComboBox cmbPattern;
		internal System.Windows.Forms.Label lblOutputPattern;
		internal System.Windows.Forms.Label lblBackGroundColor;
		private System.Windows.Forms.ColorDialog colorDialog1;
		internal System.Windows.Forms.ComboBox cmbVideoSyncMode;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.ComboBox cmbVideoSyncProcessing;
		internal System.Windows.Forms.Label label2;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDX2SeriesOutputImagePanel));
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
			this.cmbVideoSyncMode = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbVideoSyncProcessing = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.GroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBackgroundColor)).BeginInit();
			this.SuspendLayout();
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
			resources.GetString("cmbAspect.Items5")});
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
			// cmbVideoSyncMode
			// 
			this.cmbVideoSyncMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbVideoSyncMode.FormattingEnabled = true;
			this.cmbVideoSyncMode.Items.AddRange(new object[] {
			resources.GetString("cmbVideoSyncMode.Items"),
			resources.GetString("cmbVideoSyncMode.Items1"),
			resources.GetString("cmbVideoSyncMode.Items2"),
			resources.GetString("cmbVideoSyncMode.Items3"),
			resources.GetString("cmbVideoSyncMode.Items4"),
			resources.GetString("cmbVideoSyncMode.Items5")});
			resources.ApplyResources(this.cmbVideoSyncMode, "cmbVideoSyncMode");
			this.cmbVideoSyncMode.Name = "cmbVideoSyncMode";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// cmbVideoSyncProcessing
			// 
			this.cmbVideoSyncProcessing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbVideoSyncProcessing.FormattingEnabled = true;
			this.cmbVideoSyncProcessing.Items.AddRange(new object[] {
			resources.GetString("cmbVideoSyncProcessing.Items"),
			resources.GetString("cmbVideoSyncProcessing.Items1")});
			resources.ApplyResources(this.cmbVideoSyncProcessing, "cmbVideoSyncProcessing");
			this.cmbVideoSyncProcessing.Name = "cmbVideoSyncProcessing";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// FDX2SeriesOutputImagePanel
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cmbVideoSyncProcessing);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbVideoSyncMode);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.GroupBox3);
			this.Controls.Add(this.cmbResolution);
			this.Controls.Add(this.lblOutputResolution);
			this.Controls.Add(this.lblOutputAspect);
			this.Controls.Add(this.cmbAspect);
			this.Controls.Add(this.cmbPattern);
			this.Controls.Add(this.lblOutputPattern);
			this.Controls.Add(this.lblBackGroundColor);
			this.Name = "FDX2SeriesOutputImagePanel";
			this.Load += new System.EventHandler(this.OutputTimingPanel_Load);
			this.GroupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picBackgroundColor)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
