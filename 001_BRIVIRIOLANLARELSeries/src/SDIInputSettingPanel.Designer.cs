namespace BRIVIRIO.LANLARELSeries
{
    using System.ComponentModel;
    using System;
    using System.Drawing;
    using System.Diagnostics;
    using System.Windows.Forms;
    
    public partial class SDIInputSettingPanel : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        
        internal System.Windows.Forms.ComboBox cmbSDIDualStream;
        
        internal System.Windows.Forms.Label Label3;
        
        internal System.Windows.Forms.GroupBox GroupBox1;
        
        internal System.Windows.Forms.ComboBox cmbSecoundaryAudio;
        
        internal System.Windows.Forms.Label Label2;
        
        internal System.Windows.Forms.Label Label1;
        
        internal System.Windows.Forms.ComboBox cmbPrimaryAudio;
        
        //UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SDIInputSettingPanel));
            this.cmbSDIDualStream = new System.Windows.Forms.ComboBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbSecoundaryAudio = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.cmbPrimaryAudio = new System.Windows.Forms.ComboBox();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbSDIDualStream
            // 
            resources.ApplyResources(this.cmbSDIDualStream, "cmbSDIDualStream");
            this.cmbSDIDualStream.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSDIDualStream.FormattingEnabled = true;
            this.cmbSDIDualStream.Items.AddRange(new object[] {
            resources.GetString("cmbSDIDualStream.Items"),
            resources.GetString("cmbSDIDualStream.Items1")});
            this.cmbSDIDualStream.Name = "cmbSDIDualStream";
            // 
            // Label3
            // 
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";
            // 
            // GroupBox1
            // 
            resources.ApplyResources(this.GroupBox1, "GroupBox1");
            this.GroupBox1.Controls.Add(this.cmbSecoundaryAudio);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.Label1);
            this.GroupBox1.Controls.Add(this.cmbPrimaryAudio);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.TabStop = false;
            // 
            // cmbSecoundaryAudio
            // 
            resources.ApplyResources(this.cmbSecoundaryAudio, "cmbSecoundaryAudio");
            this.cmbSecoundaryAudio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecoundaryAudio.FormattingEnabled = true;
            this.cmbSecoundaryAudio.Items.AddRange(new object[] {
            resources.GetString("cmbSecoundaryAudio.Items"),
            resources.GetString("cmbSecoundaryAudio.Items1"),
            resources.GetString("cmbSecoundaryAudio.Items2"),
            resources.GetString("cmbSecoundaryAudio.Items3")});
            this.cmbSecoundaryAudio.Name = "cmbSecoundaryAudio";
            // 
            // Label2
            // 
            resources.ApplyResources(this.Label2, "Label2");
            this.Label2.Name = "Label2";
            // 
            // Label1
            // 
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.Name = "Label1";
            // 
            // cmbPrimaryAudio
            // 
            resources.ApplyResources(this.cmbPrimaryAudio, "cmbPrimaryAudio");
            this.cmbPrimaryAudio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrimaryAudio.FormattingEnabled = true;
            this.cmbPrimaryAudio.Items.AddRange(new object[] {
            resources.GetString("cmbPrimaryAudio.Items"),
            resources.GetString("cmbPrimaryAudio.Items1"),
            resources.GetString("cmbPrimaryAudio.Items2"),
            resources.GetString("cmbPrimaryAudio.Items3")});
            this.cmbPrimaryAudio.Name = "cmbPrimaryAudio";
            // 
            // SDIInputSettingPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbSDIDualStream);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.GroupBox1);
            this.Name = "SDIInputSettingPanel";
            this.Load += new System.EventHandler(this.SDIInputSettingPanel_Load);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
