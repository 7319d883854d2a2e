namespace BRIVIRIO.LANLARELSeries
{
    partial class FrontForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrontForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnVPositionToZero = new System.Windows.Forms.Button();
            this.btnHPositionToZero = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.sldVPosition = new SliderBar();
            this.sldHPosition = new SliderBar();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnVSizeToZero = new System.Windows.Forms.Button();
            this.btnHSizeToZero = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.sldVSize = new SliderBar();
            this.sldHSize = new SliderBar();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.audioOutputLevelPanel = new AudioOutputLevelPanel();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.btnVPositionToZero);
            this.tabPage3.Controls.Add(this.btnHPositionToZero);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Controls.Add(this.sldVPosition);
            this.tabPage3.Controls.Add(this.sldHPosition);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // btnVPositionToZero
            // 
            resources.ApplyResources(this.btnVPositionToZero, "btnVPositionToZero");
            this.btnVPositionToZero.Name = "btnVPositionToZero";
            this.btnVPositionToZero.UseVisualStyleBackColor = true;
            this.btnVPositionToZero.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnHPositionToZero
            // 
            resources.ApplyResources(this.btnHPositionToZero, "btnHPositionToZero");
            this.btnHPositionToZero.Name = "btnHPositionToZero";
            this.btnHPositionToZero.UseVisualStyleBackColor = true;
            this.btnHPositionToZero.Click += new System.EventHandler(this.button1_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // sldVPosition
            // 
            this.sldVPosition.LargeChange = 1;
            resources.ApplyResources(this.sldVPosition, "sldVPosition");
            this.sldVPosition.Maximum = 400;
            this.sldVPosition.Minimum = 20;
            this.sldVPosition.Name = "sldVPosition";
            this.sldVPosition.Value = 20;
            // 
            // sldHPosition
            // 
            this.sldHPosition.LargeChange = 1;
            resources.ApplyResources(this.sldHPosition, "sldHPosition");
            this.sldHPosition.Maximum = 400;
            this.sldHPosition.Minimum = 20;
            this.sldHPosition.Name = "sldHPosition";
            this.sldHPosition.Value = 20;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnVSizeToZero);
            this.tabPage1.Controls.Add(this.btnHSizeToZero);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.sldVSize);
            this.tabPage1.Controls.Add(this.sldHSize);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // btnVSizeToZero
            // 
            resources.ApplyResources(this.btnVSizeToZero, "btnVSizeToZero");
            this.btnVSizeToZero.Name = "btnVSizeToZero";
            this.btnVSizeToZero.UseVisualStyleBackColor = true;
            this.btnVSizeToZero.Click += new System.EventHandler(this.btnVSizeToZero_Click);
            // 
            // btnHSizeToZero
            // 
            resources.ApplyResources(this.btnHSizeToZero, "btnHSizeToZero");
            this.btnHSizeToZero.Name = "btnHSizeToZero";
            this.btnHSizeToZero.UseVisualStyleBackColor = true;
            this.btnHSizeToZero.Click += new System.EventHandler(this.btnHSizeToZero_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // sldVSize
            // 
            resources.ApplyResources(this.sldVSize, "sldVSize");
            this.sldVSize.LargeChange = 1;
            this.sldVSize.Maximum = 400;
            this.sldVSize.Minimum = 20;
            this.sldVSize.Name = "sldVSize";
            this.sldVSize.Value = 20;
            // 
            // sldHSize
            // 
            resources.ApplyResources(this.sldHSize, "sldHSize");
            this.sldHSize.LargeChange = 1;
            this.sldHSize.Maximum = 400;
            this.sldHSize.Minimum = 20;
            this.sldHSize.Name = "sldHSize";
            this.sldHSize.Value = 20;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.audioOutputLevelPanel);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // audioOutputLevelPanel
            // 
            resources.ApplyResources(this.audioOutputLevelPanel, "audioOutputLevelPanel");
            this.audioOutputLevelPanel.Mute = false;
            this.audioOutputLevelPanel.Name = "audioOutputLevelPanel";
            this.audioOutputLevelPanel.Value = 0;
            // 
            // FrontForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrontForm";
            this.Load += new System.EventHandler(this.FrontForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private SliderBar sldVPosition;
        private SliderBar sldHPosition;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private SliderBar sldVSize;
        private SliderBar sldHSize;
        private AudioOutputLevelPanel audioOutputLevelPanel;
        private System.Windows.Forms.Button btnVPositionToZero;
        private System.Windows.Forms.Button btnHPositionToZero;
        private System.Windows.Forms.Button btnHSizeToZero;
        private System.Windows.Forms.Button btnVSizeToZero;
    }
}
