namespace BRIVIRIO.LANLARELSeries
{
    partial class EDIDPanel
    {
		#region  Windows フォーム デザイナーで生成されたコード 

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EDIDPanel));
			this.cmbSpeaker = new System.Windows.Forms.ComboBox();
			this.Label5 = new System.Windows.Forms.Label();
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
			this.cmbPC1 = new System.Windows.Forms.ComboBox();
			this.Label115 = new System.Windows.Forms.Label();
			this.cmbDeepColor1 = new System.Windows.Forms.ComboBox();
			this.Label114 = new System.Windows.Forms.Label();
			this.grpEDIDCopy = new System.Windows.Forms.GroupBox();
			this.btnCopy = new System.Windows.Forms.Button();
			this.GroupBox10.SuspendLayout();
			this.grpEDIDCopy.SuspendLayout();
			this.SuspendLayout();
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
			this.cmbSpeaker.SelectedIndexChanged += new System.EventHandler(this.cmbSpeaker_SelectedIndexChanged);
			// 
			// Label5
			// 
			resources.ApplyResources(this.Label5, "Label5");
			this.Label5.Name = "Label5";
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
            resources.GetString("cmbFreq7.Items1")});
			this.cmbFreq7.Name = "cmbFreq7";
			// 
			// cmbFreq6
			// 
			resources.ApplyResources(this.cmbFreq6, "cmbFreq6");
			this.cmbFreq6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFreq6.FormattingEnabled = true;
			this.cmbFreq6.Items.AddRange(new object[] {
            resources.GetString("cmbFreq6.Items"),
            resources.GetString("cmbFreq6.Items1")});
			this.cmbFreq6.Name = "cmbFreq6";
			// 
			// cmbFreq5
			// 
			resources.ApplyResources(this.cmbFreq5, "cmbFreq5");
			this.cmbFreq5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFreq5.FormattingEnabled = true;
			this.cmbFreq5.Items.AddRange(new object[] {
            resources.GetString("cmbFreq5.Items"),
            resources.GetString("cmbFreq5.Items1")});
			this.cmbFreq5.Name = "cmbFreq5";
			// 
			// cmbFreq4
			// 
			resources.ApplyResources(this.cmbFreq4, "cmbFreq4");
			this.cmbFreq4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFreq4.FormattingEnabled = true;
			this.cmbFreq4.Items.AddRange(new object[] {
            resources.GetString("cmbFreq4.Items"),
            resources.GetString("cmbFreq4.Items1")});
			this.cmbFreq4.Name = "cmbFreq4";
			// 
			// cmbFreq3
			// 
			resources.ApplyResources(this.cmbFreq3, "cmbFreq3");
			this.cmbFreq3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFreq3.FormattingEnabled = true;
			this.cmbFreq3.Items.AddRange(new object[] {
            resources.GetString("cmbFreq3.Items"),
            resources.GetString("cmbFreq3.Items1")});
			this.cmbFreq3.Name = "cmbFreq3";
			// 
			// cmbFreq2
			// 
			resources.ApplyResources(this.cmbFreq2, "cmbFreq2");
			this.cmbFreq2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFreq2.FormattingEnabled = true;
			this.cmbFreq2.Items.AddRange(new object[] {
            resources.GetString("cmbFreq2.Items"),
            resources.GetString("cmbFreq2.Items1")});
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
			// cmbPC1
			// 
			resources.ApplyResources(this.cmbPC1, "cmbPC1");
			this.cmbPC1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPC1.FormattingEnabled = true;
			this.cmbPC1.Items.AddRange(new object[] {
            resources.GetString("cmbPC1.Items"),
            resources.GetString("cmbPC1.Items1"),
            resources.GetString("cmbPC1.Items2"),
            resources.GetString("cmbPC1.Items3"),
            resources.GetString("cmbPC1.Items4"),
            resources.GetString("cmbPC1.Items5"),
            resources.GetString("cmbPC1.Items6"),
            resources.GetString("cmbPC1.Items7"),
            resources.GetString("cmbPC1.Items8"),
            resources.GetString("cmbPC1.Items9"),
            resources.GetString("cmbPC1.Items10"),
            resources.GetString("cmbPC1.Items11"),
            resources.GetString("cmbPC1.Items12"),
            resources.GetString("cmbPC1.Items13"),
            resources.GetString("cmbPC1.Items14"),
            resources.GetString("cmbPC1.Items15"),
            resources.GetString("cmbPC1.Items16"),
            resources.GetString("cmbPC1.Items17"),
            resources.GetString("cmbPC1.Items18"),
            resources.GetString("cmbPC1.Items19"),
            resources.GetString("cmbPC1.Items20"),
            resources.GetString("cmbPC1.Items21"),
            resources.GetString("cmbPC1.Items22"),
            resources.GetString("cmbPC1.Items23"),
            resources.GetString("cmbPC1.Items24"),
            resources.GetString("cmbPC1.Items25"),
            resources.GetString("cmbPC1.Items26"),
            resources.GetString("cmbPC1.Items27"),
            resources.GetString("cmbPC1.Items28"),
            resources.GetString("cmbPC1.Items29")});
			this.cmbPC1.Name = "cmbPC1";
			this.cmbPC1.SelectedIndexChanged += new System.EventHandler(this.cmbPC1_SelectedIndexChanged);
			// 
			// Label115
			// 
			resources.ApplyResources(this.Label115, "Label115");
			this.Label115.Name = "Label115";
			// 
			// cmbDeepColor1
			// 
			resources.ApplyResources(this.cmbDeepColor1, "cmbDeepColor1");
			this.cmbDeepColor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDeepColor1.FormattingEnabled = true;
			this.cmbDeepColor1.Items.AddRange(new object[] {
            resources.GetString("cmbDeepColor1.Items"),
            resources.GetString("cmbDeepColor1.Items1")});
			this.cmbDeepColor1.Name = "cmbDeepColor1";
			this.cmbDeepColor1.SelectedIndexChanged += new System.EventHandler(this.cmbDeepColor1_SelectedIndexChanged);
			// 
			// Label114
			// 
			resources.ApplyResources(this.Label114, "Label114");
			this.Label114.Name = "Label114";
			// 
			// grpEDIDCopy
			// 
			resources.ApplyResources(this.grpEDIDCopy, "grpEDIDCopy");
			this.grpEDIDCopy.Controls.Add(this.btnCopy);
			this.grpEDIDCopy.Name = "grpEDIDCopy";
			this.grpEDIDCopy.TabStop = false;
			// 
			// btnCopy
			// 
			resources.ApplyResources(this.btnCopy, "btnCopy");
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.UseVisualStyleBackColor = true;
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// EDIDPanel
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpEDIDCopy);
			this.Controls.Add(this.cmbSpeaker);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.GroupBox10);
			this.Controls.Add(this.cmbPC1);
			this.Controls.Add(this.Label115);
			this.Controls.Add(this.cmbDeepColor1);
			this.Controls.Add(this.Label114);
			this.Name = "EDIDPanel";
			this.Load += new System.EventHandler(this.EDIDPanel_Load);
			this.GroupBox10.ResumeLayout(false);
			this.GroupBox10.PerformLayout();
			this.grpEDIDCopy.ResumeLayout(false);
			this.ResumeLayout(false);

        }
		#endregion

		internal System.Windows.Forms.ComboBox cmbSpeaker;
		internal System.Windows.Forms.Label Label5;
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
		internal System.Windows.Forms.ComboBox cmbPC1;
		internal System.Windows.Forms.Label Label115;
		internal System.Windows.Forms.ComboBox cmbDeepColor1;
		internal System.Windows.Forms.Label Label114;
        internal System.Windows.Forms.GroupBox grpEDIDCopy;
        internal System.Windows.Forms.Button btnCopy;

    }
}
